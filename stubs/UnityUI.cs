// Stand-in for Unity's UI package (not Unity itself): the two widgets that src/ reads and writes.
namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
		public Color color = new Color(1, 1, 1);
	}

	public class Text : Behaviour
	{
		public string text = "";
	}
}

// Named by Game.cs; nothing in it is called.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager { }
}
