using AppAdvisory.SharingSystem;
using UnityEngine;

public class SceneMenuLevels : MonoBehaviour
{
	Main _mainScript;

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
	/// Private, but reached by name through SendMessage from SwipeCheck.
	/// </summary>
	private void OnObjectClick()
	{
		VSSHARE.DOHideScreenshotIcon();
		_mainScript.LoadScene("Levels", true, false, true);
	}
}
