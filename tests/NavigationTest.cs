/*
 * Covers the moves Main makes between the menu, the level list, levels and outcome screens: the
 * play button, locked level buttons, loading a game with its fade, the outcome screenshot and its
 * delay, the overlay buttons and the escape key. Time is stepped with Host.Run, so the asserted
 * waits trace the fade; for example, a game load swaps scenes between 0.4 s and 0.6 s.
 */
using AppAdvisory.SharingSystem;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

public class NavigationTest
{
	[Fact]
	public void PlayReplacesTheMenuWithTheLevelListAtOnce()
	{
		Play.Start();
		Host.Frame(() => {
			// CurrentScene is already Levels within the frame of the button call.
			Object.FindObjectOfType<Menu>().PlayButton();
			Assert.Equal("Levels", Main.CurrentScene);
		});
		Assert.Equal(new[] { "Levels" }, Play.Loaded());
	}

	[Fact]
	public void LockedLevelsShowTheQuestionAndIgnoreTapsUntilOpenedOnce()
	{
		var main = Play.Start();
		main.LoadScene("Levels");
		Host.Frame();
		var buttons = Object.FindObjectsOfType<LoadScene>();
		// The first level is open and has no sprite; the second shows Question, and tapping it
		// keeps the list up.
		Assert.Null(buttons[0].GetComponent<Image>().sprite);
		Assert.Equal("Question", buttons[1].GetComponent<Image>().sprite.name);
		buttons[1].OnLoadScene();
		Host.Run(1);
		Assert.Equal("Levels", Main.CurrentScene);
		buttons[0].OnLoadScene();
		// Tapping an open level plays Click on the AudioSource of Games, and a second later
		// GrandfatherCar is the current game.
		Assert.Equal(new[] { "Click" }, Play.Played(GameObject.Find("Games").GetComponent<AudioSource>()));
		Host.Run(1);
		Assert.Equal("Games/GrandfatherCar", Main.CurrentGame);

		// Once GolfBear is enabled, the next list drops its question sprite, and game_enabled_1 is
		// saved as 1.
		main.EnableGame("Games/GolfBear");
		main.LoadScene("Levels");
		Host.Frame();
		Assert.Null(Object.FindObjectsOfType<LoadScene>()[1].GetComponent<Image>().sprite);
		Assert.Equal(1, PlayerPrefs.GetInt("game_enabled_1"));
	}

	[Fact]
	public void OpeningAGameUnlocksItFadesOutThenReplacesTheScenesUnlessItIsNotFound()
	{
		var main = Play.Start();
		main.LoadGame("Games/GolfBear");
		Assert.True(main.IsGameEnabled("Games/GolfBear"));
		// Loading unlocks GolfBear even though it has no scene. The load logs the error and still
		// records CurrentGame, but nothing is added under Games.
		Assert.Contains("Scene not found: Games/GolfBear", Play.Log(() => Host.Run(0.6f)));
		Assert.Equal("Games/GolfBear", Main.CurrentGame);
		Assert.Empty(Play.Loaded());

		main.LoadGame("Games/GrandfatherCar");
		Host.Run(0.4f);
		// At 0.4 s the fade is above 0.7 and the menu is still current; by 0.6 s the level has
		// replaced it.
		Assert.True(Play.Fade() > 0.7f);
		Assert.Equal("Menu", Main.CurrentScene);
		Host.Run(0.2f);
		var game = Object.FindObjectOfType<GrandfatherCar>().transform;
		// The level sits at z 1 with the offsets of Main's OriginalRectTransform, and SceneMenu is
		// loaded at z 200.
		Assert.Equal(new Vector3(0, 0, 1), game.localPosition);
		Assert.Equal(main.OriginalRectTransform.offsetMax, game.GetComponent<RectTransform>().offsetMax);
		Assert.Equal(new[] { "Games/GrandfatherCar", "SceneMenu" }, Play.Loaded());
		Assert.Equal(200, Object.FindObjectOfType<SceneMenu>().transform.localPosition.z);
		Host.Run(0.5f);
		// Half a second later the fade is fully clear.
		Assert.Equal(0, Play.Fade());
	}

	[Theory]
	[InlineData(true, "GameSuccess")]
	[InlineData(false, "GameFail")]
	public void AnOutcomeTakesAScreenshotThenShowsItsScreenASecondLater(bool isSuccess, string screen)
	{
		var game = Play.Level<GrandfatherCar>();
		int shots = 0;
		VSSHARE.OnScreenshotTaken += tex => shots++;
		if (isSuccess) game.OnSuccess(); else game.OnFail();
		// An outcome call after the first is ignored: there is one screenshot, and the first
		// outcome's screen is the one shown.
		game.OnFail();
		Assert.Equal(1, shots);
		Assert.True(VSSHARE.IsScreenshotIconShown);
		// The outcome also turns off the road's collider.
		Assert.False(GameObject.Find("Road").GetComponent<BoxCollider2D>().enabled);
		// SceneMenu is up at 0.9 s, and the outcome screen joins it by 1.1 s.
		Host.Run(0.9f);
		Assert.Contains("SceneMenu", Play.Loaded());
		Host.Run(0.2f);
		Assert.Equal(new[] { "Games/GrandfatherCar", screen }, Play.Loaded());
	}

	[Fact]
	public void OverlayAndResultButtonsGoToTheLevelsTheSameGameOrTheNext()
	{
		var old = Play.Level<GrandfatherCar>();
		// Restart replaces the level after 0.7 s and destroys the old one.
		Scenes.Tap(GameObject.Find("Restart"));
		Host.Run(0.7f);
		Assert.False(old);
		Assert.True(Object.FindObjectOfType<GrandfatherCar>());

		VSSHARE.DOOpenScreenshotButton();
		// The Levels button hides the screenshot icon and passes through SceneMenu to the list
		// after 0.6 s; the fade is clear 0.6 s later.
		Scenes.Tap(GameObject.Find("Levels"));
		Assert.False(VSSHARE.IsScreenshotIconShown);
		Assert.Equal("SceneMenu", Main.CurrentScene);
		Host.Run(0.6f);
		Assert.Equal("Levels", Main.CurrentScene);
		Host.Run(0.6f);
		Assert.Equal(0, Play.Fade());

		Play.Level<GrandfatherCar>().OnSuccess();
		Host.Run(1.1f);
		// NextLevel after GrandfatherCar opens GolfBear.
		Scenes.Tap(GameObject.Find("NextLevel"));
		Assert.Equal("Games/GolfBear", Main.CurrentGame);

		Object.FindObjectOfType<Main>().LoadGame("Games/CemeterySkeleton");
		Host.Run(0.6f);
		// From CemeterySkeleton, LoadNextGame goes to the level list.
		Object.FindObjectOfType<Main>().LoadNextGame();
		Assert.Equal("Levels", Main.CurrentScene);
	}

	[Fact]
	public void EscapeQuitsOnTheMenuAndElsewhereGoesBackToIt()
	{
		Play.Level<GrandfatherCar>();
		VSSHARE.DOOpenScreenshotButton();
		// Escape in a level hides the screenshot icon and leaves only the menu loaded; a second
		// escape, on the menu, quits.
		Scenes.Key(KeyCode.Escape);
		Assert.False(VSSHARE.IsScreenshotIconShown);
		Assert.Equal(new[] { "Menu" }, Play.Loaded());
		Assert.False(Application.isQuit);
		Scenes.Key(KeyCode.Escape);
		Assert.True(Application.isQuit);
	}
}
