/*
 * Builds a lamp-and-ball level where the ball and the personage share the hidden brick, and the
 * mom's mouth is a child sprite. A left swipe on the ball wins through a chain of animation
 * events: the brick, the personage's run, the ball's move, and finally the lamp's drop. Running
 * without the swipe drops the personage and makes the mom laugh.
 */
using UnityEngine;
using Xunit;

public class LampBallTest
{
	static LampBall Open()
	{
		return Play.Level<LampBall>(level => {
			var mom = Play.Assets(Play.Add<LampBallMom>(level, "Mom", 300, 300, typeof(Animation)));
			mom.Mouth = Play.Mouth(mom);
			var brick = Scenes.Hidden(Scenes.Child(level, "Brick", typeof(Animation), typeof(LampBallBrick)));
			// The ball gets no Play.Assets; its Mom and Brick come from this build.
			var ball = Play.Add<LampBallBall>(level, "Ball", 0, 0, typeof(Animation));
			ball.Mom = mom; ball.Brick = brick;
			var personage = Play.Assets(Play.Add<LampBallPersonage>(level, "Personage", -300, 0, typeof(Animation)));
			personage.BallAnimation = ball.GetComponent<Animation>(); personage.Brick = brick;
			Play.Add<LampBallLamp>(level, "Lamp", 0, 400, typeof(Animation));
		});
	}

	[Fact]
	public void ALeftSwipeOnTheBallBringsTheBrickAndTheLampDownToWin()
	{
		var game = Open();
		var ball = GameObject.Find("Ball");
		// Up, right and down swipes leave the game unwon and the brick hidden.
		foreach (var move in new[] { new Vector2(0, 100), new Vector2(100, 0), new Vector2(0, -100) }) Scenes.Swipe(ball, move);
		Assert.False(game.IsWin);
		Assert.False(GameObject.Find("Brick"));
		Scenes.Swipe(ball, new Vector2(-100, 0));
		Assert.True(game.IsWin);
		Play.Event(GameObject.Find("Brick"), "brick-left", "OnSuccessAnimationEnd");
		var personage = GameObject.Find("Personage");
		Play.Event(personage, "run-left-happy", "OnRunEnd");
		Assert.True(personage.GetComponent<Animation>().IsPlaying("stand-whistle"));
		Play.Event(ball, "success-move", "OnSuccessAnimationEnd");
		Assert.True(GameObject.Find("Mom").GetComponent<Animation>().IsPlaying("too-angry"));
		// The mom's too-angry pose alone brings no outcome screen; only the lamp's drop event ends
		// the level.
		Play.Ends(null);
		Play.Event(GameObject.Find("Lamp"), "drop-lamp", "OnSuccessAnimationEnd");
		Play.Ends("GameSuccess");
	}

	[Fact]
	public void RunningWithoutTheSwipeDropsThePersonageAndTheMomLaughs()
	{
		var game = Open();
		var personage = GameObject.Find("Personage");
		// Tapping the personage starts the run with no swipe; when the run ends, the personage
		// plays drop-yourself and the brick is shown.
		Scenes.Tap(personage);
		Play.Event(personage, "run-left-happy", "OnRunEnd");
		Assert.True(personage.GetComponent<Animation>().IsPlaying("drop-yourself"));
		Assert.True(GameObject.Find("Brick"));
		Play.Event(GameObject.Find("Ball"), "fail-move", "OnAnimationEnd");
		var mom = GameObject.Find("Mom");
		Assert.Equal("TrollMouth", mom.GetComponentsInChildren<SpriteRenderer>()[0].sprite.name);
		Assert.True(mom.GetComponent<Animation>().IsPlaying("stand-still-troll"));
		// BallTouchClip and Laugh are the only sounds, in that order.
		Assert.Equal(new[] { "BallTouchClip", "Laugh" }, Play.Played(game.AudioSource));
		Play.Ends("GameFail");
	}
}
