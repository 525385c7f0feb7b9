/*
 * Handles Escape each frame: in the Menu scene it quits the application, and in any other scene it
 * hides the screenshot icon and loads Menu through Main.
 */
using UnityEngine;

public class BackButton : MonoBehaviour {
  public AudioSource audioSource;
  public AudioClip clickAudio;

  // Use this for initialization
  void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)) {
      string scene = Main.CurrentScene;
		  if (scene == "Menu") {
        Debug.Log("Exit");

        Application.Quit();
      } else {
        AppAdvisory.SharingSystem.VSSHARE.DOHideScreenshotIcon();
        Object.FindObjectOfType<Main>().LoadScene("Menu", true, false, false);
      }
		}
	}
}
