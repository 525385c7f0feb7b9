/*
 * Personage reaction to the crocodile. With IsWin it flies with a troll mouth and laugh; otherwise
 * it falls and the game fails at once.
 */
using UnityEngine;

public class RiverCrocoPersonage : MonoBehaviour {
	private RiverCroco _gameScript;
	private Animation _animation;
	public SpriteRenderer PersonageMouth;
	public Sprite TrollMouth;
	public AudioClip LaughAudio;
	public AudioSource SFXSource;
	// Use this for initialization
	void Start () {
		_gameScript = FindObjectOfType<RiverCroco>();
		_animation = GetComponent<Animation>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void OnObjectClick()
	{
		// IsWin comes from the gravity counter reaching -1.
		if (_gameScript.IsWin) {
			_gameScript.IsGameEnd = true;
			PersonageMouth.sprite = TrollMouth;
			SFXSource.PlayOneShot(LaughAudio);
			_animation.Play("fly-still-troll");
		}
		else {
			_animation.Play("grounded");
			_gameScript.OnFail();
		}
	}
	
	/// <summary>
	/// Animation event that reports the final outcome from IsWin when the clip ends.
	/// </summary>
	void OnAnimationEnd()
	{
		if (_gameScript.IsWin) {
			_gameScript.OnSuccess();
		}
		else {
			_gameScript.OnFail();
		}
	}
	
	public void Fail()
	{
		_animation.Play("grounded");
	}
}
