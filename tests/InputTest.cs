/*
 * Checks how touches turn into click and swipe messages on the object first touched, and which
 * AudioSource a ClickPlay button uses. Receiver logs each message so their order can be asserted.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class InputTest
{
	/// <summary>Records the messages that SwipeCheck sends to its object.</summary>
	public class Receiver : MonoBehaviour
	{
		public List<string> Messages = new List<string>();
		void OnObjectClick() { Messages.Add("Click"); }
		void OnObjectSwipe(SwipeCheck.SwipeDirection direction) { Messages.Add(direction.ToString()); }
	}

	[Fact]
	public void ATouchClicksItsObjectAndAFastLongSwipeGoesToTheObjectFirstTouched()
	{
		Play.Start();
		var games = GameObject.Find("Games");
		var receiver = Play.Add<Receiver>(games, "Receiver", 0, 0);
		var far = Scenes.Button(games, "Far", 500, 500);
		// Each move gives a Click, followed by a direction where there is one. (80,-60) gives
		// Right, (-60,60) Up, (0,51) Up and (10,-500) Down; zero and (30,30) give only the Click.
		foreach (var move in new[] { Vector2.zero, new Vector2(80, -60), new Vector2(-60, 60), new Vector2(0, 51), new Vector2(10, -500), new Vector2(30, 30) })
			Scenes.Swipe(receiver.gameObject, move);
		Assert.Equal(new[] { "Click", "Click", "Right", "Click", "Up", "Click", "Up", "Click", "Down", "Click" }, receiver.Messages);

		receiver.Messages.Clear();
		// A touch that moves 300 up but ends two seconds after it began gives the receiver only a
		// Click. The later swipe that starts on Far adds nothing to it.
		Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = Vector2.zero } };
		Host.Run(2);
		Input.touches = new[] { new Touch { phase = TouchPhase.Ended, position = new Vector2(0, 300) } };
		Host.Frame();
		Scenes.Swipe(far, new Vector2(-500, -500));
		Assert.Equal(new[] { "Click" }, receiver.Messages);
	}

	[Fact]
	public void AClickPlaysOnTheGamesAudioSourceOrAnyWhenThereIsNoGame()
	{
		Play.Start();
		var menuButton = Play.Assets(Play.Add<ClickPlay>(GameObject.Find("Menu"), "Button", 0, 0)).gameObject;
		Scenes.Tap(menuButton);
		// With no level open, the click sound goes to the AudioSource on Games.
		Assert.Equal(new[] { "ClickAudio" }, Play.Played(GameObject.Find("Games").GetComponent<AudioSource>()));

		var game = Play.Level<GrandfatherCar>();
		Scenes.Tap(Play.Assets(Play.Add<ClickPlay>(game.gameObject, "Button", 0, 200)).gameObject);
		Assert.Equal(new[] { "ClickAudio" }, Play.Played(game.AudioSource));
	}
}
