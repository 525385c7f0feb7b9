using UnityEngine;

public class TrololoPianoFace : MonoBehaviour {
	private int _clicks;
	private int MaxClicks = 3;
	private TrololoPiano _gameScript;
	// Use this for initialization
	void Start () {
		_gameScript = FindObjectOfType<TrololoPiano>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnObjectClick()
	{
		_clicks++;
		// From the third click on it keeps setting the same flags.
		if (_clicks >= MaxClicks) {
			_gameScript.Lol.SetActive(true);
			_gameScript.IsTrollMode = true;
		}
	}
}
