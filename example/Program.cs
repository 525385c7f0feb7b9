using System;
using AppAdvisory.SharingSystem;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: plays the engine's part for the game's own scripts, on the stand-in in stubs/. It
/// builds the root scene, runs frames and gives a player's taps and keys, from the first run to a
/// won level and out of the game.
/// </summary>
public static class Program
{
	public static int Main()
	{
		var mainScript = Scenes.Root();
		Host.Frame();
		Step("first run");

		Host.Frame(() => UnityEngine.Object.FindObjectOfType<Menu>().PlayButton());
		Host.Frame();
		Step("Play");
		var buttons = UnityEngine.Object.FindObjectsOfType<LoadScene>();
		Console.WriteLine("  level 1 shows " + Sprite(buttons[0]) + ", level 2 shows " + Sprite(buttons[1]));
		Host.Frame(() => buttons[1].OnLoadScene());
		Step("tap on the locked level 2");
		Host.Frame(() => buttons[0].OnLoadScene());
		Host.Run(1);
		Step("tap on level 1, fade");

		var finger = UnityEngine.Object.FindObjectOfType<Hints>().Finger;
		Scenes.Tap(GameObject.Find("Question"));
		Console.WriteLine("  finger shown: " + finger.activeSelf + " at " + finger.transform.localPosition + "; hints left: " + mainScript.HintsAvailable);
		Host.Run(2.1f);
		Step("question mark, 2 s later the finger shown: " + finger.activeSelf);

		var game = UnityEngine.Object.FindObjectOfType<GrandfatherCar>();
		Scenes.Tap(GameObject.Find("Road"));
		Host.Frame(() => GameObject.Find("Bomb").SendMessage("OnAnimationEnd"));
		Step("road: exploded " + game.IsRoadExploded + ", cracks shown " + (GameObject.Find("Cracks") != null));
		Scenes.Tap(GameObject.Find("Grandfather"));
		Step("grandfather: in his car " + game.IsGrandfatherOnRoad);
		var car = GameObject.Find("GrandfatherCar");
		Scenes.Tap(car);
		Host.Run(4);
		Step("his car drove to y " + (int)car.transform.localPosition.y + ", share icon shown " + VSSHARE.IsScreenshotIconShown);

		Scenes.Key(KeyCode.Escape);
		Step("Escape");
		Scenes.Key(KeyCode.Escape);
		Console.WriteLine("Escape: quit " + Application.isQuit);
		return Application.isQuit ? 0 : 1;
	}

	static void Step(string what)
	{
		Console.WriteLine(what + " -> scene " + global::Main.CurrentScene + ", game " + global::Main.CurrentGame);
	}

	static string Sprite(LoadScene button)
	{
		var sprite = button.GetComponent<Image>().sprite;
		return sprite ? sprite.name : "its picture";
	}
}
