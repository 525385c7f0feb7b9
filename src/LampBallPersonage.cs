/*
 * Runs the personage when the brick's animation ends. When the run ends it plays the ball-touch
 * sound and reads LampBall.IsWin: on a win the ball takes its success path, otherwise the
 * personage drops and the brick is shown.
 */
using UnityEngine;

public class LampBallPersonage : MonoBehaviour {
	public Animation BallAnimation;
	private Animation _animation;
	public GameObject Brick;
	private LampBall _gameScript;
	public AudioClip BallTouchClip;
	// Use this for initialization
	void Start () {
		_animation = GetComponent<Animation>();
		_gameScript = FindObjectOfType<LampBall>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void OnObjectClick()
	{
		_animation.Play("run-left-happy");
	}
	
	void OnRunEnd()
	{
		_gameScript.AudioSource.PlayOneShot(BallTouchClip);
		// IsWin is set only by a left swipe on the ball, so the swipe must happen before the run
		// ends.
		if (_gameScript.IsWin) {
			BallAnimation.Play("success-move");
			_animation.Play("stand-whistle");
		}
		else {
			_animation.Play("drop-yourself");
			BallAnimation.Play("fail-move");
			Brick.SetActive(true);
		}
	}
	
	void OnKickEnd()
	{
	}
}
