/*
 * Crocodile that ends input on click, roars and passes the click to the personage, whose IsWin
 * check decides the outcome. Animation events turn the crocodile around and forward failure.
 */
using UnityEngine;

public class RiverCrocoCroco : MonoBehaviour {
	public AudioClip RoarSound;
	public RiverCrocoPersonage personage;
	private Animation _animation;
	private RiverCroco _gameScript;
	// Use this for initialization
	void Start () {
		_animation = GetComponent<Animation>();
		_gameScript = FindObjectOfType<RiverCroco>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnObjectClick()
	{
		_gameScript.IsGameEnd = true;
		_gameScript.AudioSource.PlayOneShot(RoarSound);
		personage.OnObjectClick();
	}
	
	void OnAfterJump()
	{
		// Turns it 180 degrees about the y axis before idling.
		gameObject.transform.localRotation = Quaternion.Euler(0, 180, 0);
		_animation.Play("CrocoIdle");
	}
	
	public void OnFail()
	{
		_gameScript.OnFail();
	}
	
}
