using AppAdvisory.SharingSystem;
using UnityEngine;
using UnityEngine.UI;

public class SceneMenu : MonoBehaviour
{
	// Use this for initialization
	private void Start()
	{
		// Runs once whenever this object starts with the scene.
		VSSHARE.DOHideScreenshotIcon();
	}

	// Update is called once per frame
	private void Update()
	{
	}
}
