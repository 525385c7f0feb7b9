/*
 * Piano key. A click plays the clip named after the object, from the normal or the troll set, then
 * checks the key against the teacher's sequence unless the demo is running. The teacher calls
 * OnObjectClick itself during its demo, so the check is skipped while IsDemo is true.
 */
using UnityEngine;

public class TrololoPianoKey : MonoBehaviour {
	private TrololoPiano _gameScript;
	private TrololoPianoTeacher _teacher;

	// Use this for initialization
	void Start () {
		_gameScript = FindObjectOfType<TrololoPiano>();
		_teacher = FindObjectOfType<TrololoPianoTeacher>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void OnObjectClick()
	{
		if (!_gameScript.IsTrollMode) {
			// The GameObject name must be Key1 to Key7; any other name plays nothing but is still
			// checked below.
			switch (name)
			{
			case "Key1": _gameScript.AudioSource.PlayOneShot(_gameScript.Key1);break;
			case "Key2":_gameScript.AudioSource.PlayOneShot(_gameScript.Key2);break;
			case "Key3":_gameScript.AudioSource.PlayOneShot(_gameScript.Key3);break;
			case "Key4":_gameScript.AudioSource.PlayOneShot(_gameScript.Key4);break;
			case "Key5":_gameScript.AudioSource.PlayOneShot(_gameScript.Key5);break;
			case "Key6":_gameScript.AudioSource.PlayOneShot(_gameScript.Key6);break;
			case "Key7":_gameScript.AudioSource.PlayOneShot(_gameScript.Key7);break;
			}
		}
		else {
			switch (name)
			{
			case "Key1": _gameScript.AudioSource.PlayOneShot(_gameScript.TrollKey1);break;
			case "Key2":_gameScript.AudioSource.PlayOneShot(_gameScript.TrollKey2);break;
			case "Key3":_gameScript.AudioSource.PlayOneShot(_gameScript.TrollKey3);break;
			case "Key4":_gameScript.AudioSource.PlayOneShot(_gameScript.TrollKey4);break;
			case "Key5":_gameScript.AudioSource.PlayOneShot(_gameScript.TrollKey5);break;
			case "Key6":_gameScript.AudioSource.PlayOneShot(_gameScript.TrollKey6);break;
			case "Key7":_gameScript.AudioSource.PlayOneShot(_gameScript.TrollKey7);break;
			}
		}
		// Countdown also sets IsDemo, so presses during the countdown are not checked either.
		if (!_gameScript.IsDemo) {
				// Matching is by name, not reference, and a wrong key fails at once.
				if (_teacher.Clicks[_gameScript.CurrentKey].Key.name == name) {
					_gameScript.CurrentKey++;
					// Example with four clicks: correct presses raise CurrentKey to 1, 2, 3 and 4,
					// and the fourth triggers success.
					if (_gameScript.CurrentKey >= _teacher.Clicks.Length) {
						_gameScript.OnSuccess();
					}
				}
				else {
					_gameScript.OnFail();
				}
		}
	}
}
