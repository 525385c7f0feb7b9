using AppAdvisory.SharingSystem;
using UnityEngine;

public class SceneMenuRestart : MonoBehaviour
{
	private Main _mainScript;

	// Use this for initialization
	private void Start()
	{
		_mainScript = FindObjectOfType<Main>();
	}

	// Update is called once per frame
	private void Update()
	{
	}

	/// <summary>
	/// Private, reached through SendMessage; replays Main.CurrentGame.
	/// </summary>
	private void OnObjectClick()
	{
		VSSHARE.DOHideScreenshotIcon();
		_mainScript.LoadGame(Main.CurrentGame);
	}
}
