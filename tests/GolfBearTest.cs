using UnityEngine;
using Xunit;

public class GolfBearTest
{
    static GolfBear Open()
    {
        return Play.Level<GolfBear>("Games/GolfBear", () => {
            var level = Scenes.Scene("Games/GolfBear", typeof(AudioSource), typeof(GolfBear));
            var game = level.GetComponent<GolfBear>();
            var sfx = level.GetComponent<AudioSource>();
            var p1 = Play.Add<GolfBearPersonage1>(level, "Personage1", -200, 0, typeof(Animation));
            var p2 = Play.Add<GolfBearPersonage2>(level, "Personage2", 200, 0, typeof(Animation));
            var ball = Play.Add<GolfBearBall>(level, "Ball", 0, 200, typeof(Animation));
            var mouth1 = Scenes.Child(p1.gameObject, "Mouth", typeof(SpriteRenderer)).GetComponent<SpriteRenderer>();
            var mouth2 = Scenes.Child(p2.gameObject, "Mouth", typeof(SpriteRenderer)).GetComponent<SpriteRenderer>();
            game.BearHappy = Scenes.Hidden(Scenes.Child(level, "BearHappy"));
            var shark = Scenes.Hidden(Scenes.Child(level, "BearAngry", typeof(Animation), typeof(GolfBearShark))).GetComponent<GolfBearShark>();
            game.BearAngry = shark.gameObject;
            shark.Personage = p1.gameObject; shark.Personage2Animation = p2.GetComponent<Animation>(); shark.SFXAudioSource = sfx;
            shark.LaughAudio = Play.Clip("Laugh"); shark.Personage2Mouth = mouth2; shark.TrollMouth = Play.Sprite("Troll");
            var river = Play.Add<GolfBearRiver>(level, "River", 0, -300);
            river._script = game; river.SFXAudioSource = sfx; river.FastStandSound = Play.Clip("Stand");
            p1.SFXAudioSource = sfx; p1.ClickSound = Play.Clip("Swing"); p1.BallAnimation = ball.GetComponent<Animation>();
            p2.SFXAudioSource = sfx; p2.FartSound = Play.Clip("Fart"); p2.Personage1LaughAudio = Play.Clip("Laugh");
            ball.Personage2 = p2.GetComponent<Animation>(); ball.SFXAudioSource = sfx; ball.PunchSound = Play.Clip("Punch");
            ball.Personage1Mouth = mouth1; ball.TrollMouth = Play.Sprite("Troll"); ball.Personage1Animation = p1.GetComponent<Animation>();
            return level;
        });
    }

    [Fact]
    public void TheRiverBringsTheBearThenTheSharkWhoseDropWins()
    {
        var game = Open();
        var river = GameObject.Find("River");
        Scenes.Tap(river);
        Assert.True(game.BearHappy.activeSelf);
        Scenes.Tap(river);
        Assert.False(game.BearHappy.activeSelf);
        Assert.True(game.BearAngry.activeSelf);
        Scenes.Tap(river);
        Play.Event(game.BearAngry, null, "HidePersonage");
        Assert.False(GameObject.Find("Personage1"));
        Assert.Equal("Troll", GameObject.Find("Personage2").GetComponentsInChildren<SpriteRenderer>()[0].sprite.name);
        Assert.True(GameObject.Find("Personage2").GetComponent<Animation>().IsPlaying("stand-still-troll"));
        Assert.Equal(new[] { "Stand", "Stand", "Stand", "Laugh" }, Play.Played(game.AudioSource));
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
        Assert.Equal("Troll", p1.GetComponentsInChildren<SpriteRenderer>()[0].sprite.name);
        Play.Ends(null);
        Play.Event(GameObject.Find("Personage2"), "Personage2Drop", "OnAnimationEnd");
        Assert.Equal(new[] { "Fart", "Swing", "Punch", "Laugh" }, Play.Played(game.AudioSource));
        Play.Ends("GameFail");
    }
}
