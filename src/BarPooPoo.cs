/*
 * OnFail plays the poo-fall animation, and OnPooStart and OnPooEnd play its two sounds. OnPooEnd
 * is where the bar game's failure is reported, after BarPooPersonage hands the fail over.
 */
using UnityEngine;

public class BarPooPoo : MonoBehaviour {
  public AudioClip PooStart;
  public AudioClip PooEnd;

  private Animation _animation;
  private BarPoo _gameScript;

	// Use this for initialization
	void Start () {
    _animation = this.gameObject.GetComponent<Animation>();
    _gameScript = Object.FindObjectOfType<BarPoo>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

  public void OnFail() {
    _animation.Play("poo-fall");
  }

  void OnPooStart() {
    _gameScript.AudioSource.PlayOneShot(PooStart);
  }

  void OnPooEnd() {
    _gameScript.AudioSource.PlayOneShot(PooEnd);
    _gameScript.OnFail();
  }
}
