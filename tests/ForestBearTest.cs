/*
 * Checks that only an upward swipe on the personage brings the bear, which also hides the
 * personage. Also checks that RepeatMoveObject sets x to the sine of the time while y and z stay
 * as they were.
 */
using UnityEngine;
using Xunit;

public class ForestBearTest
{
	[Fact]
	public void AnUpSwipeOnThePersonageBringsTheBear()
	{
		var game = Play.Level<ForestBear>(level => {
			Play.Assets(Play.Add<ForestBearPersonage>(level, "Personage", 0, 0)).MyBear = Scenes.Hidden(Scenes.Child(level, "MyBear"));
		});
		var personage = GameObject.Find("Personage");
		// A rightward swipe leaves the bear hidden.
		Scenes.Swipe(personage, new Vector2(100, 0));
		Assert.False(GameObject.Find("MyBear"));
		Scenes.Swipe(personage, new Vector2(0, 100));
		Assert.True(GameObject.Find("MyBear"));
		Assert.False(personage.activeSelf);
		Assert.Equal(new[] { "BearAudio" }, Play.Played(game.AudioSource));
	}

	[Fact]
	public void RepeatMoveObjectSwingsXAlongTheSineOfTime()
	{
		Play.Start();
		var swing = new GameObject("Swing", typeof(RepeatMoveObject)).transform;
		swing.position = new Vector3(5, 6, 7);
		Host.Run(1);
		// The starting x of 5 is replaced by sin(Time.time) after one second, while y 6 and z 7
		// are kept.
		Assert.Equal(new Vector3(Mathf.Sin(Time.time), 6, 7), swing.position);
	}
}
