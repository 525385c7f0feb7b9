/*
 * A click plays catch-up. The fail end hands over to the poo, whose fall later reports failure,
 * while the success end reports success at once. PlayWooHoo starts the woohoo and steps clips
 * together, so they overlap.
 */
using UnityEngine;

public class BarPooPersonage : MonoBehaviour {
  public AudioClip WooHooClip;
  public AudioClip StepsClip;

  private Animation _personageAnimation;
  private BarPoo _gameScript;
  private BarPooPoo _poo;

	// Use this for initialization
	void Start () {
    _personageAnimation = gameObject.GetComponent<Animation>();
    _poo = Object.FindObjectOfType<BarPooPoo>();
    _gameScript = Object.FindObjectOfType<BarPoo>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

  void OnObjectClick() {
    _personageAnimation.Play("catch-up");
  }

  void OnFailAnimationEnd() {
    _poo.OnFail();
  }

  void OnSuccessAnimationEnd() {
    _gameScript.OnSuccess();
  }

  public void PlayWooHoo() {
    _gameScript.AudioSource.PlayOneShot(WooHooClip);
    _gameScript.AudioSource.PlayOneShot(StepsClip);
  }
}
