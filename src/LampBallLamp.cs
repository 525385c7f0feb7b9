using UnityEngine;

public class LampBallLamp : MonoBehaviour {
	private LampBall _gameScript;
	
	// Use this for initialization
	void Start () {
		_gameScript = FindObjectOfType<LampBall>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Animation event at the end of "drop-lamp"; only then is the level won.
	/// </summary>
	void OnSuccessAnimationEnd()
	{
		_gameScript.OnSuccess();
	}
	
	
	public void OnSuccess()
	{
		GetComponent<Animation>().Play("drop-lamp");
	}
}
