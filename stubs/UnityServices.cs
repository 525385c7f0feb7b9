// Stand-in for the Unity engine's services (not Unity itself): input, the 2D raycast, animation,
// audio, assets, settings and the log, with just the members that src/ and the host use.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("ERROR: " + message); }
	}

	/// <summary>Kept in memory for the life of the process.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static string GetString(string key) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : ""; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void Save() { }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Resources
	{
		/// <summary>The prefab that the host registered under that path, or null.</summary>
		public static T Load<T>(string path) where T : Object
		{
			Func<GameObject> build;
			return Host.prefabs.TryGetValue(path, out build) ? new GameObject(path, build) as T : null;
		}
	}

	public static class Application
	{
		public static bool isQuit;
		public static void Quit() { isQuit = true; }
	}

	public enum KeyCode { Escape }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	/// <summary>Set by the host before a frame; cleared after it.</summary>
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		public static Vector3 mousePosition;
		public static int touchCount { get { return touches.Length; } }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static bool GetMouseButtonDown(int button) { return false; }
		public static bool GetMouseButtonUp(int button) { return false; }
		internal static void Clear() { touches = new Touch[0]; keysDown.Clear(); }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
	}

	/// <summary>Screen points are world points: the camera looks along z.</summary>
	public class Camera : Behaviour
	{
		public static Camera main { get { return FindObjectOfType<Camera>(); } }
		public Ray ScreenPointToRay(Vector3 point) { return new Ray { origin = point, direction = Vector3.forward }; }
	}

	public class Collider2D : Behaviour { }

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(100, 100);
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
		public static implicit operator bool(RaycastHit2D hit) { return hit.collider; }
	}

	public static class Physics2D
	{
		/// <summary>The enabled box on an active object that holds the point, nearest the camera (lowest z).</summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			var hits = Object.FindObjectsOfType<BoxCollider2D>().Where(c => c.enabled && Holds(c, origin));
			return new RaycastHit2D { collider = hits.OrderBy(c => c.transform.position.z).FirstOrDefault() };
		}

		static bool Holds(BoxCollider2D box, Vector2 point)
		{
			Vector3 p = box.transform.position;
			return Math.Abs(point.x - p.x) <= box.size.x / 2 && Math.Abs(point.y - p.y) <= box.size.y / 2;
		}
	}

	/// <summary>Plays nothing: it remembers which clips were asked for, so the host can fire their events.</summary>
	public class Animation : Behaviour
	{
		readonly List<string> _playing = new List<string>();
		public bool isPlaying { get; private set; }
		public bool Play() { isPlaying = true; _playing.Clear(); return true; }
		public bool Play(string clip) { Play(); _playing.Add(clip); return true; }
		public void PlayQueued(string clip) { isPlaying = true; _playing.Add(clip); }
		public void Stop() { isPlaying = false; _playing.Clear(); }
		public bool IsPlaying(string clip) { return _playing.Contains(clip); }
	}

	public class AudioClip : Object { }

	/// <summary>Makes no sound: it remembers what it played.</summary>
	public class AudioSource : Behaviour
	{
		public readonly List<AudioClip> played = new List<AudioClip>();
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		public void PlayOneShot(AudioClip oneShot) { played.Add(oneShot); }
		public void Play() { played.Add(clip); isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Sprite : Object { }

	public class Texture2D : Object
	{
		public Texture2D(int width, int height) { }
	}

	public class SpriteRenderer : Behaviour
	{
		public Sprite sprite;
	}

	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds) { }
	}
}
