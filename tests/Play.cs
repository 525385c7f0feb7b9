using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game as the example does.</summary>
public static class Play
{
	public static Main Start(bool firstRun = true)
	{
		if (firstRun) PlayerPrefs.DeleteAll();
		var main = Scenes.Root();
		Host.Frame();
		return main;
	}

	/// <summary>
	/// Opens "Games/T" from the start as the level list does, past the fade and its first frames.
	/// build, where given, fills the prefab's root, which holds an AudioSource and T.
	/// </summary>
	public static T Level<T>(Action<GameObject> build = null, bool firstRun = true) where T : Game
	{
		var main = Start(firstRun);
		var name = "Games/" + typeof(T).Name;
		if (build != null) Host.Prefab(name, () => {
			var level = Scenes.Scene(name, typeof(AudioSource), typeof(T));
			build(level);
			return level;
		});
		main.LoadGame(name);
		Host.Run(0.7f);
		return Object.FindObjectOfType<T>();
	}

	/// <summary>A tappable child at (x, y) with T and the other components given.</summary>
	public static T Add<T>(GameObject parent, string name, float x, float y, params Type[] more) where T : Component
	{
		return Scenes.Button(parent, name, x, y, more.Prepend(typeof(T)).ToArray()).GetComponent<T>();
	}

	/// <summary>
	/// Fills the component's public clip and sprite fields with assets named as the fields, and
	/// its AudioSource fields with its scene's source.
	/// </summary>
	public static T Assets<T>(T component) where T : Component
	{
		var scene = component.transform;
		while (scene.parent != null) scene = scene.parent;
		foreach (var field in typeof(T).GetFields())
		{
			if (field.FieldType == typeof(AudioClip)) field.SetValue(component, Scenes.Asset<AudioClip>(field.Name));
			if (field.FieldType == typeof(Sprite)) field.SetValue(component, Scenes.Asset<Sprite>(field.Name));
			if (field.FieldType == typeof(AudioSource)) field.SetValue(component, scene.GetComponent<AudioSource>());
		}
		return component;
	}

	public static SpriteRenderer Mouth(Component personage)
	{
		return Scenes.Child(personage.gameObject, "Mouth", typeof(SpriteRenderer)).GetComponent<SpriteRenderer>();
	}

	/// <summary>
	/// Fires an animation event as the engine would, once the host sees its clip play (any clip
	/// when null; without an Animation, the clip that plays when the object is shown).
	/// </summary>
	public static void Event(GameObject o, string clip, string message)
	{
		var animation = o.GetComponent<Animation>();
		Assert.True(!animation ? o.activeInHierarchy : clip == null ? animation.isPlaying : animation.IsPlaying(clip), clip + " plays on " + o.name);
		Host.Frame(() => o.SendMessage(message));
	}

	/// <summary>A second on, the game shows that outcome's screen once (none when null).</summary>
	public static void Ends(string screen)
	{
		Host.Run(1.1f);
		Assert.Equal(screen == null ? 0 : 1, Loaded().Count(n => n == "GameSuccess" || n == "GameFail"));
		if (screen != null) Assert.Contains(screen, Loaded());
	}

	/// <summary>The names of the scenes under "Games".</summary>
	public static string[] Loaded()
	{
		return GameObject.Find("Games").GetComponentsInChildren<RectTransform>().Select(t => t.name).ToArray();
	}

	/// <summary>What the game logs while it runs.</summary>
	public static string Log(Action run)
	{
		var stdout = Console.Out;
		var log = new System.IO.StringWriter();
		Console.SetOut(log);
		run();
		Console.SetOut(stdout);
		return log.ToString();
	}

	public static float Fade()
	{
		return Object.FindObjectOfType<Fading>().GetComponent<UnityEngine.UI.Image>().color.a;
	}

	public static string[] Played(AudioSource source)
	{
		return source.played.Select(c => c.name).ToArray();
	}
}
