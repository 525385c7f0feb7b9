/*
 * Handles the ball in the lamp level. A left swipe marks the win and plays the brick animation.
 * Animation events end the round: either the mom laughs and the game fails, or the mom turns angry
 * and the lamp drops.
 */
using UnityEngine;

public class LampBallBall : MonoBehaviour {
	private LampBall _gameScript;
	private LampBallLamp _lamp;
	public LampBallMom Mom;
	public GameObject Brick;
	public AudioClip WallTouchClip;
	public AudioClip LampBreakClip;
	// Use this for initialization
	void Start () {
		_gameScript = FindObjectOfType<LampBall>();
		_lamp = FindObjectOfType<LampBallLamp>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnAnimationEnd()
	{
		Mom.LaughFail();
		_gameScript.OnFail();
	}
	
	void OnSuccessAnimationEnd()
	{
		Mom.Angry();
		_lamp.OnSuccess();
	}
	
	void OnObjectSwipe(SwipeCheck.SwipeDirection swipeDirection)
	{
		// Other swipe directions leave IsWin unchanged.
		if (swipeDirection == SwipeCheck.SwipeDirection.Left) {
			_gameScript.IsWin = true;
			Brick.SetActive(true);
			Brick.GetComponent<Animation>().Play("brick-left");
		}
	}
	
	public void OnWallTouch()
	{
		_gameScript.AudioSource.PlayOneShot(WallTouchClip);
	}
	
	public void OnLampBreak()
	{
		_gameScript.AudioSource.PlayOneShot(LampBreakClip);
	}
}
