/*
 * Plays reactions: LaughFail swaps in the troll mouth, animation and laugh; Angry plays its
 * animation and clip.
 */
using UnityEngine;
using UnityEngine.UI;

public class LampBallMom : MonoBehaviour {

	public AudioSource SFXSource;
	public AudioClip Laugh;
	public AudioClip AngryClip;
	public SpriteRenderer Mouth;
	public Sprite TrollMouth;

	private Animation _animation;

	void Start () {
		// Cached once here, so both reactions need Start to have run first.
		_animation = GetComponent<Animation>();
	}

	void Update () {

	}

	public void LaughFail(){
		Mouth.sprite = TrollMouth;
		_animation.Play("stand-still-troll");
		SFXSource.PlayOneShot(Laugh);
	}

	public void Angry(){
		_animation.Play("too-angry");
		SFXSource.PlayOneShot(AngryClip);
	}
}
