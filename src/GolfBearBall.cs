/*
 * OnBallKick plays the punch and the second personage's drop, and gives the first personage a
 * troll mouth sprite and a matching idle animation.
 */
using UnityEngine;

public class GolfBearBall : MonoBehaviour {
  public Animation Personage2;
  public AudioClip PunchSound;
  public AudioSource SFXAudioSource;
  public SpriteRenderer Personage1Mouth;
  public Sprite TrollMouth;
  public Animation Personage1Animation;


  void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

  void OnBallKick() { 
    SFXAudioSource.PlayOneShot(PunchSound);    
    Personage2.Play("Personage2Drop");
    Personage1Mouth.sprite = this.TrollMouth;
    Personage1Animation.Play("stand-still-troll");
  }
}
