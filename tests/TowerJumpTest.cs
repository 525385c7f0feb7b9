/*
 * Builds a tower level where taps change the water and the oil, then plays the personage's jump.
 * In the first row the taps leave the oil up, so the trollface shows and the swim wins. With no
 * taps the personage swims in water and loses. Draining the water alone loses at once.
 */
using UnityEngine;
using Xunit;

public class TowerJumpTest
{
	static TowerJump Open()
	{
		return Play.Level<TowerJump>(level => {
			var water = Play.Assets(Play.Add<TowerJumpWaterDown>(level, "Water", -200, 0, typeof(Animation)));
			water.Water = water.GetComponent<Animation>();
			var oil = Play.Assets(Play.Add<TowerJumpOilUp>(level, "Oil", 200, 0, typeof(Animation)));
			oil.Oil = oil.GetComponent<Animation>();
			Play.Assets(Play.Add<TowerJumpPersonage>(level, "Personage", 0, 300, typeof(Animation))).TrollfaceLaught = Scenes.Hidden(Scenes.Child(level, "Trollface"));
		});
	}

	[Theory]
	[InlineData("Oil Water Water Oil Oil", "swim-oil", "GameSuccess")]
	[InlineData("", "swim", "GameFail")]
	public void TheJumpIntoOilWinsAndIntoWaterLoses(string steps, string swim, string outcome)
	{
		var game = Open();
		// The five taps must leave IsOilUp true; the empty row has no steps because empty entries
		// are dropped.
		foreach (var step in steps.Split(' ', System.StringSplitOptions.RemoveEmptyEntries)) Scenes.Tap(GameObject.Find(step));
		var personage = GameObject.Find("Personage");
		Scenes.Tap(personage);
		// The jump turns off the personage's collider.
		Assert.False(personage.GetComponent<BoxCollider2D>().enabled);
		// The trollface shows exactly when the oil is up.
		Assert.Equal(game.IsOilUp, (bool)GameObject.Find("Trollface"));
		Play.Event(personage, "drop-to-pool", "OnWaterTouch");
		Play.Event(personage, "drop-to-pool", "OnSwim");
		// Neither the water touch nor the swim brings an outcome; only OnComplete on the swim clip
		// ends the level.
		Play.Ends(null);
		Play.Event(personage, swim, "OnComplete");
		Play.Ends(outcome);
		if (game.IsOilUp)
			Assert.Equal(new[] { "FlushAudio", "OilSound", "JumpAudio", "Laught", "WaterTouchAudio" }, Play.Played(game.AudioSource));
	}

	[Fact]
	public void TheWaterDrainedWithoutTheOilLosesAtOnce()
	{
		Open();
		// Draining the water without the oil plays WaterDown, and the jump then loses.
		Scenes.Tap(GameObject.Find("Water"));
		Assert.True(GameObject.Find("Water").GetComponent<Animation>().IsPlaying("WaterDown"));
		Scenes.Tap(GameObject.Find("Personage"));
		Play.Ends("GameFail");
	}
}
