using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the editor's part: builds in code the root scene and the prefabs, with just the objects
/// and components that the scripts look up, and gives a player's touches and keys through Input.
/// Art is left out.
/// </summary>
public static class Scenes
{
	/// <summary>Resets the engine, builds the root scene and registers the prefabs.</summary>
	public static Main Root()
	{
		Host.Reset();
		new GameObject("Main Camera", typeof(Camera));
		var main = new GameObject("Main", typeof(Main), typeof(SwipeCheck), typeof(BackButton)).GetComponent<Main>();
		main.OriginalRectTransform = new GameObject("Canvas", typeof(RectTransform)).GetComponent<RectTransform>();
		main.OriginalRectTransform.offsetMin = new Vector2(10, 20);
		main.OriginalRectTransform.offsetMax = new Vector2(-10, -20);
		new GameObject("Games", typeof(AudioSource));
		new GameObject("Fading", typeof(Image), typeof(Fading));
		Host.Prefab("Menu", () => Scene("Menu", typeof(Menu)));
		Host.Prefab("Levels", () => LevelList(main));
		Host.Prefab("SceneMenu", SceneMenu);
		Host.Prefab("GameSuccess", () => Result("GameSuccess"));
		Host.Prefab("GameFail", () => Result("GameFail"));
		Host.Prefab("Games/GrandfatherCar", GrandfatherCar);
		return main;
	}

	/// <summary>A prefab's root: Main sets its offsets through its RectTransform.</summary>
	public static GameObject Scene(string name, params Type[] types)
	{
		return new GameObject(name, types.Prepend(typeof(RectTransform)).ToArray());
	}

	public static GameObject Child(GameObject parent, string name, params Type[] types)
	{
		var child = new GameObject(name, types);
		child.transform.SetParent(parent.transform);
		return child;
	}

	/// <summary>A child at (x, y) with a collider, so that a touch there hits it.</summary>
	public static GameObject Button(GameObject parent, string name, float x, float y, params Type[] types)
	{
		var button = Child(parent, name, types.Append(typeof(BoxCollider2D)).ToArray());
		button.transform.localPosition = new Vector3(x, y);
		return button;
	}

	public static GameObject Hidden(GameObject o)
	{
		o.SetActive(false);
		return o;
	}

	/// <summary>A blank sprite or a silent clip.</summary>
	public static T Asset<T>(string name) where T : UnityEngine.Object, new()
	{
		return new T { name = name };
	}

	static GameObject LevelList(Main main)
	{
		var list = Scene("Levels", typeof(Levels));
		foreach (var level in main._levels)
		{
			var button = Child(list, level, typeof(Image), typeof(LoadScene)).GetComponent<LoadScene>();
			button.SceneName = level;
			button.QuestionSprite = Asset<Sprite>("Question");
			button.ClickAudio = Asset<AudioClip>("Click");
		}
		return list;
	}

	/// <summary>The overlay during play: a bar of buttons above the game, the finger and the ad.</summary>
	static GameObject SceneMenu()
	{
		var menu = Scene("SceneMenu", typeof(SceneMenu));
		Button(menu, "Levels", -300, 600, typeof(SceneMenuLevels));
		Button(menu, "Restart", -100, 600, typeof(SceneMenuRestart));
		var sound = Button(menu, "Sound", 100, 600, typeof(Image), typeof(SceneMenuSound)).GetComponent<SceneMenuSound>();
		sound.Sound = Asset<Sprite>("Sound");
		sound.NoSound = Asset<Sprite>("NoSound");
		Button(menu, "Question", 300, 600, typeof(SceneMenuQuestion));
		Child(menu, "Hints", typeof(Hints)).GetComponent<Hints>().Finger = Hidden(Child(menu, "Finger", typeof(Finger)));
		Child(menu, "RewardedAd", typeof(RewardedAd));
		return menu;
	}

	static GameObject Result(string name)
	{
		var result = Scene(name);
		if (name == "GameSuccess") Button(result, "NextLevel", 0, -600, typeof(SceneMenuNextLevel));
		Button(result, "Restart", -200, -600, typeof(SceneMenuRestart));
		Button(result, "Levels", 200, -600, typeof(SceneMenuLevels));
		return result;
	}

	static GameObject GrandfatherCar()
	{
		var level = Scene("Games/GrandfatherCar", typeof(AudioSource), typeof(GrandfatherCar));
		level.GetComponent<GrandfatherCar>().Hints = new[] { new Hint { Position = new Vector2(-200, 0) } };
		var road = Button(level, "Road", 0, -400, typeof(GrandfatherCarRoad)).GetComponent<GrandfatherCarRoad>();
		road.Explode = Asset<AudioClip>("Explode");
		road.Bomb = Hidden(Child(level, "Bomb", typeof(GrandfatherCarExplode)));
		road.Bomb.GetComponent<GrandfatherCarExplode>().Cracks = new[] { Hidden(Child(level, "Cracks")) };
		var car = Hidden(Car(level, "GrandfatherCar", -200));
		Button(level, "Grandfather", -200, 0, typeof(GrandfatherCarGrandfather)).GetComponent<GrandfatherCarGrandfather>().GrandfatherCar = car;
		Car(level, "Car", 200);
		return level;
	}

	static GameObject Car(GameObject level, string name, float x)
	{
		var car = Button(level, name, x, 0, typeof(SmoothMove), typeof(CrandfatherCarCar));
		car.GetComponent<SmoothMove>().Target = new Vector3(x, 1200);
		car.GetComponent<CrandfatherCarCar>().EngineAudio = Asset<AudioClip>("Engine");
		return car;
	}

	/// <summary>A finger down and up on the object: the tap that SwipeCheck takes.</summary>
	public static void Tap(GameObject o)
	{
		Swipe(o, Vector2.zero);
	}

	/// <summary>A finger down on the object and up again moved by that much, a frame later.</summary>
	public static void Swipe(GameObject o, Vector2 move)
	{
		Vector2 start = o.transform.position;
		Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = start } };
		Host.Frame();
		Input.touches = new[] { new Touch { phase = TouchPhase.Ended, position = start + move } };
		Host.Frame();
	}

	public static void Key(KeyCode key)
	{
		Input.keysDown.Add(key);
		Host.Frame();
	}
}
