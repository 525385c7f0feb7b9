using System.Collections.Generic;
using System.Linq;
using AppAdvisory.SharingSystem;
using UnityEngine;
using Xunit;

public class CatchHamsterTest
{
	[Theory]
	[InlineData("Poo", 3, "GameSuccess")]
	[InlineData("Poo Poo", 3, "GameSuccess")]
	[InlineData("", 0, "GameFail")]
	[InlineData("Troll Lol", 4, "GameFail")]
	public void ThreePooCaughtWinAndAFourthOtherCatchLosesAtOnce(string caught, int taps, string outcome)
	{
		var game = Play.Level<CatchHamster>(level => {
			level.AddComponent<CatchHamsterInit>();
			Play.Assets(level.GetComponent<CatchHamster>());
			for (int n = 1; n <= 9; n++)
			{
				var hole = Scenes.Child(level, "Hole" + n);
				hole.transform.localPosition = new Vector3(n * 150 - 750, 0);
				foreach (var name in new[] { "Poo", "Troll", "Lol" })
					Play.Add<CatchHamsterItem>(hole, name, 0, 0).IsWinnable = name == "Poo";
			}
		});
		var shown = new HashSet<Transform>();
		// Runs until an outcome takes its screenshot, or for 60 seconds of game time at most.
		while (!VSSHARE.IsScreenshotIconShown && Time.time < 60)
		{
			Host.Frame();
			// An item counts as shown once its y passes 150, and the set keeps each one to a
			// single tap.
			foreach (var item in Object.FindObjectsOfType<CatchHamsterItem>().Where(i => i.transform.localPosition.y > 150))
				if (shown.Add(item.transform)) foreach (var name in caught.Split().Where(n => n == item.name)) Scenes.Tap(item.gameObject);
		}
		Assert.Equal(taps, Play.Played(game.AudioSource).Count(clip => clip == "PooClip" || clip == "TrollLaughtClip" || clip == "LolClickClip"));
		// Left alone, every one of the nine holes must show something, and Poo exactly three
		// times.
		if (taps == 0)
		{
			Assert.Equal(9, shown.Select(item => item.parent).Distinct().Count());
			Assert.Equal(3, shown.Count(item => item.name == "Poo"));
		}
		Play.Ends(outcome);
	}
}
