/*
 * Checks the overlay controls a level gets. The sound switch sets its sprite, the saved setting
 * and the volume. The hint question shows the finger at the level's hint position for about two
 * seconds, and the test tracks the hint count and the ad used when no hints are left.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

public class OverlayTest
{
	[Fact]
	public void TheSoundSwitchSwapsItsSpriteSavesAndSetsTheVolume()
	{
		Play.Level<GrandfatherCar>();
		var sound = GameObject.Find("Sound");
		Scenes.Tap(sound);
		Assert.Equal("NoSound", sound.GetComponent<Image>().sprite.name);
		Assert.Equal(0, AudioListener.volume);
		Scenes.Tap(sound);
		Assert.Equal("Sound", sound.GetComponent<Image>().sprite.name);
		Assert.Equal("True", PlayerPrefs.GetString("is_audio_enabled"));
		Assert.Equal(1, AudioListener.volume);
		// The third tap leaves sound off; a later start with prefs kept shows NoSound again with
		// volume 0.
		Scenes.Tap(sound);

		Play.Level<GrandfatherCar>(null, false);
		Assert.Equal("NoSound", GameObject.Find("Sound").GetComponent<Image>().sprite.name);
		Assert.Equal(0, AudioListener.volume);
	}

	[Fact]
	public void ADemoHintIsFreeAndTheFingerHidesTwoSecondsLater()
	{
		var main = Play.Start();
		main.LoadGame("Games/GrandfatherCar");
		Host.Run(0.7f);
		// GrandfatherCar's own prefab hint puts the finger at (-200, 0).
		var finger = Object.FindObjectOfType<Hints>().Finger;
		Scenes.Tap(GameObject.Find("Question"));
		Assert.True(finger.activeSelf);
		Assert.Equal(new Vector3(-200, 0), finger.transform.localPosition);
		// This demo hint costs nothing, so the count stays at 3.
		Assert.Equal(3, main.HintsAvailable);
		Host.Run(1.9f);
		Assert.True(finger.activeSelf);
		Host.Run(0.2f);
		Assert.False(finger.activeSelf);
		Scenes.Tap(GameObject.Find("Question"));
		// A second tap after the finger hides does not show it again.
		Assert.False(finger.activeSelf);
	}

	[Fact]
	public void AHintCostsOneAndWithNoneLeftOnlyAFinishedAdGivesIt()
	{
		// A bare Game with two hints: the first tap spends one of the 3 and shows the first hint
		// at (1, 1).
		Play.Level<Game>(level => level.GetComponent<Game>().Hints = new[] { new Hint { Position = new Vector2(1, 1) }, new Hint { Position = new Vector2(2, 2) } });
		var main = Object.FindObjectOfType<Main>();
		var finger = Object.FindObjectOfType<Hints>().Finger;
		var question = GameObject.Find("Question");
		Scenes.Tap(question);
		Assert.Equal(2, main.HintsAvailable);
		Assert.Equal(new Vector3(1, 1), finger.transform.localPosition);
		Host.Run(2.1f);

		main.HintsAvailable = 0;
		// With no hints left, no ad, a skipped ad and a failed ad all leave the finger hidden;
		// only a finished ad shows the second hint at (2, 2), and the count stays at 0.
		Scenes.Tap(question);
		Advertisement.MakeReadyForTest(ShowResult.Skipped);
		Scenes.Tap(question);
		Advertisement.MakeReadyForTest(ShowResult.Failed);
		Scenes.Tap(question);
		Assert.False(finger.activeSelf);
		Advertisement.MakeReadyForTest(ShowResult.Finished);
		Scenes.Tap(question);
		Assert.True(finger.activeSelf);
		Assert.Equal(new Vector3(2, 2), finger.transform.localPosition);
		Assert.Equal(0, main.HintsAvailable);
	}
}
