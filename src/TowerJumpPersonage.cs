/*
 * Jumping personage whose outcome depends on the TowerJump flags set by the water and oil scripts.
 * A click picks an animation; animation events play sounds, choose the swim clip and report the
 * result.
 */
using UnityEngine;

public class TowerJumpPersonage : MonoBehaviour {
	public GameObject TrollfaceLaught;
	private Animation _animation;
	public AudioClip Laught;
	public AudioClip JumpAudio;
	public AudioClip WaterTouchAudio;
	private TowerJump _gameScript;
	// Use this for initialization
	void Start () {
		_animation = GetComponent<Animation>();
		_gameScript = FindObjectOfType<TowerJump>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnWaterTouch()
	{
		_gameScript.AudioSource.PlayOneShot(WaterTouchAudio);
	}
	
	void OnSuccess()
	{
		_gameScript.OnSuccess();
	}
	
	void OnSwim()
	{
		if (_gameScript.IsOilUp && _gameScript.IsWaterDown) {
			_animation.Play("swim-oil");
		}
		else {
			_animation.Play("swim");
		}
	}
	
	void OnComplete()
	{
		// Success needs both flags; any other state at the end fails.
		if (_gameScript.IsOilUp && _gameScript.IsWaterDown) {
			_gameScript.OnSuccess();
		}
		else {
			_gameScript.OnFail();
		}
		_animation.Stop();
	}
	
	void OnObjectClick()
	{
		_gameScript.AudioSource.PlayOneShot(JumpAudio);
		_gameScript.DisableAllColliders(true);
		// Both flags set: troll face and laugh, then the pool drop.
		if (_gameScript.IsOilUp && _gameScript.IsWaterDown) {
			TrollfaceLaught.SetActive(true);
			_gameScript.AudioSource.PlayOneShot(Laught);
			_animation.Play("drop-to-pool");
		}
		else if (!_gameScript.IsOilUp && !_gameScript.IsWaterDown) {
			_animation.Play("drop-to-pool");
		}
		else {
			_gameScript.OnFail();	
		}
	}
}
