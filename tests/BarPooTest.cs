using UnityEngine;
using Xunit;

public class BarPooTest
{
	static BarPoo Open()
	{
		return Play.Level<BarPoo>(level => {
			var personage = Play.Assets(Play.Add<BarPooPersonage>(level, "Personage", 0, 0, typeof(Animation)));
			Play.Assets(Scenes.Child(level, "Poo", typeof(Animation), typeof(BarPooPoo)).GetComponent<BarPooPoo>());
			Play.Assets(Play.Add<BarPooGarbage>(level, "Garbage", 300, 0, typeof(Animation)));
			Play.Add<BarPooIlluminati>(level, "Illuminati", -300, 0);
			Play.Add<BarPooTrollface>(level, "Trollface", 0, -400);
			// The swipe on Legs is checked against the personage's Animation, so the legs get it
			// here.
			Play.Add<BarPooLegs>(level, "Legs", 0, -200).PersonageAnimation = personage.GetComponent<Animation>();
		});
	}

	[Fact]
	public void TheDecoysMoveAndShakeWithoutEndingTheGame()
	{
		var game = Open();
		Scenes.Tap(GameObject.Find("Garbage"));
		Assert.True(GameObject.Find("Garbage").GetComponent<Animation>().IsPlaying("garbage-shake"));
		Scenes.Tap(GameObject.Find("Illuminati"));
		Assert.Equal(new Vector3(-300, 316), GameObject.Find("Illuminati").transform.localPosition);
		Scenes.Tap(GameObject.Find("Trollface"));
		Assert.Equal(new Vector3(390, -400), GameObject.Find("Trollface").transform.localPosition);
		var legs = GameObject.Find("Legs");
		var personage = GameObject.Find("Personage").GetComponent<Animation>();
		// A swipe of (0, 100) must start no personage animation; only (0, -100) starts long-legs.
		Scenes.Swipe(legs, new Vector2(0, 100));
		Assert.False(personage.isPlaying);
		Scenes.Swipe(legs, new Vector2(0, -100));
		Assert.True(personage.IsPlaying("long-legs"));
		GameObject.Find("Personage").GetComponent<BarPooPersonage>().PlayWooHoo();
		// All three sounds play on the game's AudioSource, in this order.
		Assert.Equal(new[] { "GarbageShake", "WooHooClip", "StepsClip" }, Play.Played(game.AudioSource));
		// None of the decoys may end the game.
		Play.Ends(null);
	}

	[Fact]
	public void ThePersonageCatchesUpToWinOrThePooFallsToLose()
	{
		Open();
		var personage = GameObject.Find("Personage");
		Scenes.Tap(personage);
		// The same tap leads to either outcome; the event fired at the end of catch-up decides
		// which.
		Play.Event(personage, "catch-up", "OnSuccessAnimationEnd");
		Play.Ends("GameSuccess");

		var game = Open();
		personage = GameObject.Find("Personage");
		Scenes.Tap(personage);
		Play.Event(personage, "catch-up", "OnFailAnimationEnd");
		var poo = GameObject.Find("Poo");
		Play.Event(poo, "poo-fall", "OnPooStart");
		// The start of the fall plays its sound but must not end the game; only OnPooEnd fails it.
		Play.Ends(null);
		Play.Event(poo, "poo-fall", "OnPooEnd");
		Assert.Equal(new[] { "PooStart", "PooEnd" }, Play.Played(game.AudioSource));
		Play.Ends("GameFail");
	}
}
