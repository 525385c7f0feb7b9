/*
 * Builds a river level with a gravity counter, a timer, a croco, a gun and three boxes. Winning
 * needs gravity at -1 before the croco is tapped. The gun, boxes two and three, and a croco tapped
 * at another gravity each lose at once. The first box alone shows the bee, whose fail event
 * grounds the personage.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RiverCrocoTest
{
	static RiverCroco Open()
	{
		return Play.Level<RiverCroco>(level => {
			var game = Play.Assets(level.GetComponent<RiverCroco>());
			game.Bee = Scenes.Hidden(Scenes.Child(level, "Bee", typeof(RiverCrocoBee)));
			game.Trap = Scenes.Hidden(Scenes.Child(level, "Trap"));
			game.Poo = Scenes.Hidden(Scenes.Child(level, "Poo"));
			Play.Add<RiverCrocoGravity>(level, "Gravity", 0, 400, typeof(Text));
			Play.Add<RiverCrocoTimer>(level, "Timer", 200, 400, typeof(Text));
			var personage = Play.Assets(Play.Add<RiverCrocoPersonage>(level, "Personage", -200, 0, typeof(Animation)));
			personage.PersonageMouth = Play.Mouth(personage);
			Play.Assets(Play.Add<RiverCrocoCroco>(level, "Croco", 0, -200, typeof(Animation))).personage = personage;
			var gun = Play.Assets(Play.Add<RiverCrocoGun>(level, "Gun", 200, 0));
			// The gun component's Gun field is its own object, which the losing tap hides.
			gun.Gun = gun.gameObject; gun.GunBang = Scenes.Hidden(Scenes.Child(level, "GunBang"));
			// The boxes sit at x -150, 0 and 150, all at y -400.
			for (int i = 1; i <= 3; i++) Play.Add<RiverCrocoBox>(level, "Box" + i, -300 + 150 * i, -400);
		});
	}

	[Fact]
	public void GravityCountsDownAndWrapsAndOnlyMinusOneLetsTheCrocoWin()
	{
		var game = Open();
		var timer = GameObject.Find("Timer").GetComponent<Text>();
		// The timer starts at 99 and reads 98 after one second.
		Assert.Equal("99", timer.text);
		Host.Run(1);
		Assert.Equal("98", timer.text);
		var gravity = GameObject.Find("Gravity");
		// Eleven taps show 9, and ten more take it to -1; only -1 sets IsWin.
		for (int tap = 0; tap < 11; tap++) Scenes.Tap(gravity);
		Assert.Equal("9", gravity.GetComponent<Text>().text);
		Assert.False(game.IsWin);
		for (int tap = 0; tap < 10; tap++) Scenes.Tap(gravity);
		Assert.Equal("-1", gravity.GetComponent<Text>().text);
		Assert.True(game.IsWin);

		Scenes.Tap(GameObject.Find("Croco"));
		// After the croco tap, gravity stays at -1 when tapped.
		Scenes.Tap(gravity);
		Assert.Equal("-1", gravity.GetComponent<Text>().text);
		var personage = GameObject.Find("Personage");
		Assert.Equal("TrollMouth", personage.GetComponentsInChildren<SpriteRenderer>()[0].sprite.name);
		Assert.Equal(new[] { "RoarSound", "LaughAudio" }, Play.Played(game.AudioSource));
		Play.Event(personage, "fly-still-troll", "OnAnimationEnd");
		Play.Ends("GameSuccess");
		var croco = GameObject.Find("Croco");
		croco.SendMessage("OnAfterJump");
		// After OnAfterJump the croco is turned 180 degrees about y and plays CrocoIdle.
		Assert.Equal(180, croco.transform.localRotation.eulerAngles.y);
		Assert.True(croco.GetComponent<Animation>().IsPlaying("CrocoIdle"));
	}

	[Theory]
	[InlineData("Croco", "Personage")]
	[InlineData("Gun", "GunBang")]
	[InlineData("Box2", "Trap")]
	[InlineData("Box3", "Poo")]
	public void TheCrocoAtAnotherGravityTheGunAndTheOtherBoxesLoseAtOnce(string tapped, string shown)
	{
		Open();
		Scenes.Tap(GameObject.Find(tapped));
		Assert.True(GameObject.Find(shown));
		// The tapped object disappears, or for the croco the bee does; only the croco case grounds
		// the personage.
		Assert.False(GameObject.Find(tapped == "Croco" ? "Bee" : tapped));
		Assert.Equal(tapped == "Croco", GameObject.Find("Personage").GetComponent<Animation>().IsPlaying("grounded"));
		Play.Ends("GameFail");
	}

	[Fact]
	public void TheFirstBoxAloneCountsAndTheBeeGroundsThePersonageAndLoses()
	{
		Open();
		Scenes.Tap(GameObject.Find("Box1"));
		Scenes.Tap(GameObject.Find("Box2"));
		// Box2 stays after box one, and no outcome shows until the bee's fail event.
		Assert.True(GameObject.Find("Box2"));
		Play.Ends(null);
		Play.Event(GameObject.Find("Bee"), null, "OnFail");
		Assert.True(GameObject.Find("Personage").GetComponent<Animation>().IsPlaying("grounded"));
		Play.Ends("GameFail");
	}
}
