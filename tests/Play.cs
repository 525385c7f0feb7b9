using System.Linq;
using UnityEngine;
using Xunit;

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

    /// <summary>Opens a level from the start as the level list does, past the fade and its first frames.</summary>
    public static T Level<T>(string name, bool firstRun = true) where T : Game
    {
        Start(firstRun).LoadGame(name);
        Host.Run(0.7f);
        return Object.FindObjectOfType<T>();
    }

    public static GameObject Find(string name)
    {
        return GameObject.Find(name);
    }

    /// <summary>The names of the scenes under "Games".</summary>
    public static string[] Loaded()
    {
        return GameObject.Find("Games").GetComponentsInChildren<RectTransform>().Select(t => t.name).ToArray();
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
