/*
 * Clickable gravity display that counts down and wraps, and sets the win flag the personage reads.
 */
using UnityEngine;
using UnityEngine.UI;

public class RiverCrocoGravity : MonoBehaviour {
	private Text _text;
	private RiverCroco _script;
	int _gravity = 9;
	// Use this for initialization
	void Start () {
		_text = GetComponent<Text>();
		_script = FindObjectOfType<RiverCroco>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void UpdateGravity()
	{
		_text.text = _gravity.ToString();
	}
	
	public void OnObjectClick()
	{
		if (_script.IsGameEnd) {
			return;
		}
		_gravity--;
		// The cycle is 9 down to -1, then back to 9. Example: from 0 a click gives -1 and IsWin
		// true; the next gives -2, which resets to 9 with IsWin false.
		if (_gravity < -1) {
			_gravity = 9;
		}
		if (_gravity == -1) {
			_script.IsWin = true;
		}
		else {
			_script.IsWin = false;
		}
		UpdateGravity();
	}
}
