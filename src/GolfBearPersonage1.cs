using UnityEngine;

public class GolfBearPersonage1 : MonoBehaviour {
  public AudioClip ClickSound;
  public AudioSource SFXAudioSource;
  public Animation BallAnimation;

  // Use this for initialization
  void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

  /// <summary>
  /// The BeatPersonage animation fires OnGolfBallKick as an event.
  /// </summary>
  void OnObjectClick() {
    SFXAudioSource.PlayOneShot(this.ClickSound);
    GetComponent<Animation>().Play("BeatPersonage");
  }

  void OnGolfBallKick() {
    BallAnimation.Play();
  }
}
