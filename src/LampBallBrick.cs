using UnityEngine;

public class LampBallBrick : MonoBehaviour {
	LampBallPersonage _personage;
	// Use this for initialization
	void Start () {
		_personage = FindObjectOfType<LampBallPersonage>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Animation event; starts the personage run once the brick animation finishes.
	/// </summary>
	public void OnSuccessAnimationEnd()
	{
		_personage.OnObjectClick();
	}
}
