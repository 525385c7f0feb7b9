/*
 * Builds a cemetery level by hand and plays both of its outcomes. Tapping the bat makes it shake.
 * Once the grave is open, a tapped bat gives way to the vampire, and the vampire's touch takes the
 * skeleton and wins. Tapping the uncovered skeleton instead scares the personage into a fail. Open
 * wires the shared references before Play.Level loads the prefab: the grave and the vampire both
 * hold the same hidden skeleton, and the bat holds the vampire's object.
 */
using AppAdvisory.SharingSystem;
using UnityEngine;
using Xunit;

public class CemeterySkeletonTest
{
	static CemeterySkeleton Open()
	{
		return Play.Level<CemeterySkeleton>(level => {
			// The skeleton starts hidden, so GameObject.Find sees it only after the grave is
			// tapped.
			var skeleton = Scenes.Hidden(Scenes.Button(level, "Skeleton", 0, 0, typeof(ShakeObject), typeof(CemeterySkeletonSkeleton)));
			Play.Add<CemeterySkeletonGrave>(level, "Grave", 0, -200).Skeleton = skeleton;
			// Play.Assets fills the vampire's clip, sprite and AudioSource fields, so its sounds
			// are recorded on the level's AudioSource.
			var vampire = Play.Assets(Scenes.Hidden(Scenes.Child(level, "Vampire", typeof(CemeterySkeletonVampire))).GetComponent<CemeterySkeletonVampire>());
			vampire.Skeleton = skeleton;
			Play.Assets(Play.Add<CemeterySkeletonBat>(level, "Bat", 200, 200, typeof(ShakeObject))).Vampire = vampire.gameObject;
			Play.Assets(Play.Add<CemeterySkeletonPumpkin>(level, "Pumpkin", -200, 200, typeof(ShakeObject)));
			Play.Assets(Play.Add<CemeterySkeletonPersonage>(level, "Personage", -200, -200, typeof(Animation)));
		});
	}

	[Fact]
	public void TheBatShakesUntilTheGraveOpensThenItsVampireTakesTheSkeletonAndWins()
	{
		var game = Open();
		var bat = GameObject.Find("Bat").transform;
		Scenes.Tap(bat.gameObject);
		Scenes.Tap(GameObject.Find("Pumpkin"));
		Assert.True(GameObject.Find("Pumpkin").GetComponent<ShakeObject>().IsShake);
		// The shake moves the bat away from (200, 200) by 1 to 15 units on each axis; one second
		// later it is back at exactly (200, 200).
		var offset = bat.localPosition - new Vector3(200, 200);
		Assert.InRange(offset.x, 1, 15);
		Assert.InRange(offset.y, 1, 15);
		Host.Run(1);
		Assert.Equal(new Vector3(200, 200), bat.localPosition);
		Scenes.Tap(GameObject.Find("Grave"));
		Scenes.Tap(bat.gameObject);
		Assert.False(bat.gameObject.activeSelf);
		Assert.True(GameObject.Find("Vampire"));
		// Event first asserts that the vampire is animating, then sends OnTouchSkeleton; after
		// that the skeleton is gone from the scene.
		Play.Event(GameObject.Find("Vampire"), null, "OnTouchSkeleton");
		Assert.False(GameObject.Find("Skeleton"));
		Assert.True(GameObject.Find("Personage").GetComponent<Animation>().IsPlaying("sit-dance"));
		// The two ShakeSound entries follow the bat and pumpkin taps; Fly and Laugh follow the bat
		// tap after the grave opens and the skeleton touch.
		Assert.Equal(new[] { "ShakeSound", "ShakeSound", "Fly", "Laugh" }, Play.Played(game.AudioSource));
		// At 1.9 s the screenshot icon is still hidden; Ends then waits 1.1 s more for the success
		// screen.
		Host.Run(1.9f);
		Assert.False(VSSHARE.IsScreenshotIconShown);
		Host.Run(0.2f);
		Play.Ends("GameSuccess");
	}

	[Fact]
	public void TheSkeletonTappedScaresThePersonageWhoLoses()
	{
		Open();
		Scenes.Tap(GameObject.Find("Grave"));
		Scenes.Tap(GameObject.Find("Skeleton"));
		Assert.True(GameObject.Find("Skeleton").GetComponent<ShakeObject>().IsShake);
		Play.Event(GameObject.Find("Personage"), "Scary", "Fail");
		Play.Ends("GameFail");
	}
}
