/*
 * Builds a golf level whose two personages, ball, river and shark hold each other's animations and
 * mouths, then plays a win and a loss. In the win, river taps bring the happy bear, then the angry
 * one whose events remove Personage1. In the loss, Personage1's swing and the ball's kick end with
 * Personage2's drop.
 */
using UnityEngine;
using Xunit;

public class GolfBearTest
{
	static GolfBear Open()
	{
		return Play.Level<GolfBear>(level => {
			var game = level.GetComponent<GolfBear>();
			var p1 = Play.Assets(Play.Add<GolfBearPersonage1>(level, "Personage1", -200, 0, typeof(Animation)));
			var p2 = Play.Assets(Play.Add<GolfBearPersonage2>(level, "Personage2", 200, 0, typeof(Animation)));
			var ball = Play.Assets(Play.Add<GolfBearBall>(level, "Ball", 0, 200, typeof(Animation)));
			game.BearHappy = Scenes.Hidden(Scenes.Child(level, "BearHappy"));
			// The angry bear object carries the shark, so events sent to game.BearAngry reach the
			// shark.
			var shark = Play.Assets(Scenes.Hidden(Scenes.Child(level, "BearAngry", typeof(Animation), typeof(GolfBearShark))).GetComponent<GolfBearShark>());
			game.BearAngry = shark.gameObject;
			// Play.Mouth adds a Mouth SpriteRenderer child; as the first SpriteRenderer under a
			// personage, it is the one read by the TrollMouth checks.
			shark.Personage = p1.gameObject; shark.Personage2Animation = p2.GetComponent<Animation>(); shark.Personage2Mouth = Play.Mouth(p2);
			Play.Assets(Play.Add<GolfBearRiver>(level, "River", 0, -300))._script = game;
			p1.BallAnimation = ball.GetComponent<Animation>();
			ball.Personage2 = p2.GetComponent<Animation>(); ball.Personage1Mouth = Play.Mouth(p1); ball.Personage1Animation = p1.GetComponent<Animation>();
		});
	}

	[Fact]
	public void TheRiverBringsTheBearThenTheSharkWhoseDropWins()
	{
		var game = Open();
		var river = GameObject.Find("River");
		// The first tap shows BearHappy and the second swaps it for BearAngry; each of the three
		// taps records one FastStandSound.
		Scenes.Tap(river);
		Assert.True(game.BearHappy.activeSelf);
		Scenes.Tap(river);
		Assert.False(game.BearHappy.activeSelf);
		Assert.True(game.BearAngry.activeSelf);
		Scenes.Tap(river);
		Play.Event(game.BearAngry, null, "HidePersonage");
		Assert.False(GameObject.Find("Personage1"));
		Assert.Equal("TrollMouth", GameObject.Find("Personage2").GetComponentsInChildren<SpriteRenderer>()[0].sprite.name);
		Assert.True(GameObject.Find("Personage2").GetComponent<Animation>().IsPlaying("stand-still-troll"));
		Assert.Equal(new[] { "FastStandSound", "FastStandSound", "FastStandSound", "LaughAudio" }, Play.Played(game.AudioSource));
		Play.Event(game.BearAngry, null, "OnAnimationEnd");
		Play.Ends("GameSuccess");
	}

	[Fact]
	public void TheSwingKnocksPersonageTwoDownAndLoses()
	{
		var game = Open();
		Scenes.Tap(GameObject.Find("Personage2"));
		var p1 = GameObject.Find("Personage1");
		Scenes.Tap(p1);
		Play.Event(p1, "BeatPersonage", "OnGolfBallKick");
		Play.Event(GameObject.Find("Ball"), null, "OnBallKick");
		Assert.Equal("TrollMouth", p1.GetComponentsInChildren<SpriteRenderer>()[0].sprite.name);
		// Before Personage2's drop ends, no outcome screen has appeared after 1.1 s.
		Play.Ends(null);
		Play.Event(GameObject.Find("Personage2"), "Personage2Drop", "OnAnimationEnd");
		// FartSound, ClickSound and PunchSound follow the Personage2 tap, the Personage1 tap and
		// the kick; Personage1's laugh comes last.
		Assert.Equal(new[] { "FartSound", "ClickSound", "PunchSound", "Personage1LaughAudio" }, Play.Played(game.AudioSource));
		Play.Ends("GameFail");
	}
}
