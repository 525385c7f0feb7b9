using UnityEngine;

public class TowerJumpOilUp : MonoBehaviour {
	public Animation Oil;
	public AudioClip OilSound;
	private TowerJump _gameScript;
	// Use this for initialization
	void Start () {
		_gameScript = FindObjectOfType<TowerJump>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnObjectClick()
	{
		// Oil only rises after the water is down, and only once.
		if (_gameScript.IsWaterDown && !_gameScript.IsOilUp) {
			_gameScript.IsOilUp = true;
			_gameScript.AudioSource.PlayOneShot(OilSound);
			Oil.Play("OilUp");
		}
	}
}
