using UnityEngine;

public class TowerJumpWaterDown : MonoBehaviour {
	public Animation Water;
	public AudioClip FlushAudio;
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
		// Water can drain only once and only before any oil step.
		if (!_gameScript.IsWaterDown && !_gameScript.IsOilUp) {
			_gameScript.IsWaterDown = true;
			_gameScript.AudioSource.PlayOneShot(FlushAudio);
			Water.Play("WaterDown");
		}
	}
}
