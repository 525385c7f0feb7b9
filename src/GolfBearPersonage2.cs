/*
 * Clicking plays a fart sound. OnAnimationEnd plays the first personage's laugh and reports
 * failure through the scene's Game.
 */
using UnityEngine;

public class GolfBearPersonage2 : MonoBehaviour {

  public AudioClip FartSound;
  public AudioClip Personage1LaughAudio;
  public AudioSource SFXAudioSource;
  
  private Game _gameScript;

  // Use this for initialization
  void Start () {
    _gameScript = Object.FindObjectOfType<Game>();
  }
	
	// Update is called once per frame
	void Update () {
		
	}

  void OnObjectClick() {
    SFXAudioSource.PlayOneShot(FartSound);
  }

  void OnAnimationEnd() {
    SFXAudioSource.PlayOneShot(Personage1LaughAudio);
    _gameScript.OnFail();
  }
}
