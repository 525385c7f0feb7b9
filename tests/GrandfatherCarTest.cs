/*
 * Plays the grandfather car level from its own prefab, with no build step. The win needs the road
 * exploded, then the grandfather moved onto it, and only then his car tapped. Any other car tap in
 * these cases loses at once. It also checks that the engine sounds once per round across a
 * restart, and that the fart needs the explosion while one personage shakes.
 */
using System.Linq;
using AppAdvisory.SharingSystem;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class GrandfatherCarTest
{
	static GrandfatherCar Open()
	{
		// With no build action, LoadGame uses the level's existing prefab.
		return Play.Level<GrandfatherCar>();
	}

	[Fact]
	public void TheRoadExplodedAndGrandfatherInHisCarDrivingOffWins()
	{
		var game = Open();
		var road = GameObject.Find("Road");
		Scenes.Tap(road);
		// The second road tap adds no sound, so only one Explode is recorded.
		Scenes.Tap(road);
		Assert.Equal(new[] { "Explode" }, Play.Played(game.AudioSource));
		Assert.True(game.IsRoadExploded);
		Play.Event(GameObject.Find("Bomb"), null, "OnAnimationEnd");
		Assert.False(GameObject.Find("Bomb"));
		Assert.True(GameObject.Find("Cracks"));
		Scenes.Tap(GameObject.Find("Grandfather"));
		Assert.False(GameObject.Find("Grandfather"));
		Assert.True(game.IsGrandfatherOnRoad);
		Scenes.Tap(GameObject.Find("GrandfatherCar"));
		// At 2 s after the drive the screenshot icon is still hidden; the success screen appears
		// by about 4.1 s.
		Host.Run(2);
		Assert.False(VSSHARE.IsScreenshotIconShown);
		Host.Run(1);
		Play.Ends("GameSuccess");
		// By the time the success screen shows, the level's audio has stopped.
		Assert.False(game.AudioSource.isPlaying);
	}

	/// <summary>
	/// Each row taps its steps in order and then a car: the plain car after the road, the
	/// grandfather's car without the explosion, or the plain car after both steps.
	/// </summary>
	[Theory]
	[InlineData("Road", "Car")]
	[InlineData("Grandfather", "GrandfatherCar")]
	[InlineData("Road Grandfather", "Car")]
	public void ACarTappedWithTheWrongStepsDoneLosesAtOnce(string steps, string car)
	{
		Open();
		foreach (var step in steps.Split(' ')) Scenes.Tap(GameObject.Find(step));
		Scenes.Tap(GameObject.Find(car));
		// The screenshot icon shows right after the losing tap.
		Assert.True(VSSHARE.IsScreenshotIconShown);
		Play.Ends("GameFail");
	}

	[Fact]
	public void WithNothingDoneTheCarsDriveOffAndLoseOnceWithTheEngineEachRound()
	{
		var game = Open();
		// An unlimited shake is added to the car so the test can check that driving off stops it
		// within 4 s.
		var shake = GameObject.Find("Car").AddComponent<ShakeObject>();
		shake.IsUnlimitedShake = true;
		shake.Shake();
		Scenes.Tap(GameObject.Find("Car"));
		// The second tap does not restart the engine, so there is one Engine sound.
		Scenes.Tap(GameObject.Find("Car"));
		Assert.Equal(new[] { "Engine" }, Play.Played(game.AudioSource));
		Host.Run(4);
		Assert.False(shake.IsShake);
		Play.Ends("GameFail");

		// Restart builds a new level after 0.7 s, so the game is looked up again; its new
		// AudioSource again records a single Engine.
		Scenes.Tap(GameObject.Find("Restart"));
		Host.Run(0.7f);
		game = Object.FindObjectOfType<GrandfatherCar>();
		Scenes.Tap(GameObject.Find("Car"));
		Assert.Equal(new[] { "Engine" }, Play.Played(game.AudioSource));
	}

	[Fact]
	public void TheFartFollowsTheExplosionAndOnePersonageShakesAtATime()
	{
		var game = Open();
		var fart = Play.Assets(Play.Add<GrandfatherCarFart>(game.gameObject, "Fart", 300, -200));
		fart.Fart = Scenes.Hidden(Scenes.Child(game.gameObject, "FartCloud"));
		var crowd = Scenes.Child(game.gameObject, "Crowd", typeof(GrandfatherCarPersonages));
		foreach (var name in new[] { "Personage", "Bystander" }) Scenes.Child(crowd, name);
		Scenes.Tap(fart.gameObject);
		Assert.False(fart.Fart.activeSelf);
		Scenes.Tap(GameObject.Find("Road"));
		Scenes.Tap(fart.gameObject);
		Assert.True(fart.Fart.activeSelf);
		Assert.Equal(new[] { "Explode", "FartAudio" }, Play.Played(game.AudioSource));

		// For each of four seconds, the crowd has exactly one ShakeObject, on Personage, and it is
		// shaking.
		for (int second = 0; second < 4; second++)
		{
			Host.Run(1);
			var shaker = Assert.Single(crowd.GetComponentsInChildren<ShakeObject>());
			Assert.Equal("Personage", shaker.name);
			Assert.True(shaker.IsShake);
		}
	}
}
