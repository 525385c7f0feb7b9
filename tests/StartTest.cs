/*
 * Checks the first start: three hints are logged and kept, and the menu sits under Games at z 1
 * with Main's original offsets. It also checks that a later start keeps spent hints, and that
 * Program.Main runs to the end and returns 0.
 */
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class StartTest
{
	[Fact]
	public void FirstRunGrantsThreeHintsAndLoadsTheMenu()
	{
		Main main = null;
		Assert.Contains("hints count: 3", Play.Log(() => main = Play.Start()));
		Assert.Equal(3, main.HintsAvailable);
		Assert.Equal("Menu", Main.CurrentScene);
		var menu = Object.FindObjectOfType<Menu>().transform;
		Assert.Equal(GameObject.Find("Games").transform, menu.parent);
		Assert.Equal(1, menu.localPosition.z);
		var rect = menu.GetComponent<RectTransform>();
		Assert.Equal(main.OriginalRectTransform.offsetMin, rect.offsetMin);
		Assert.Equal(main.OriginalRectTransform.offsetMax, rect.offsetMax);
	}

	[Fact]
	public void ALaterStartKeepsTheHintsSpent()
	{
		Play.Start().HintsAvailable = 1;
		// Passing false keeps PlayerPrefs, so the count of 1 set on the first start is read back.
		Assert.Equal(1, Play.Start(false).HintsAvailable);
	}

	[Fact]
	public void TheExampleWalksFromTheStartToAWonLevelAndQuits()
	{
		PlayerPrefs.DeleteAll();
		Assert.Equal(0, Program.Main());
		// The run leaves the saved hint count at 3.
		Assert.Equal(3, PlayerPrefs.GetInt("hints"));
	}
}
