/*
 * HidePersonage destroys the linked personage, plays a laugh and gives the second personage its
 * troll mouth and animation. OnAnimationEnd ends the game as a success.
 */
using UnityEngine;

public class GolfBearShark : MonoBehaviour {
  public GameObject Personage;
  public Animation Personage2Animation;
  public AudioClip LaughAudio;
  public AudioSource SFXAudioSource;
  public SpriteRenderer Personage2Mouth;
  public Sprite TrollMouth;
  
  private Game _gameScript;

	// Use this for initialization
	void Start () {
    _gameScript = Object.FindObjectOfType<Game>();
  }
	
	// Update is called once per frame
	void Update () {
		
	}

  public void HidePersonage() {
    Destroy(Personage);
    SFXAudioSource.PlayOneShot(LaughAudio);
    Personage2Mouth.sprite = this.TrollMouth;
    Personage2Animation.Play("stand-still-troll");
  }

  public void OnAnimationStart() {
  }

  public void OnAnimationEnd() {
    // Game ignores this if a result was already reported.
    _gameScript.OnSuccess();
  }
}
