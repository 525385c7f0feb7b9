/*
 * Steps through the Game's Hints array in order. Each call shows the finger at the next hint's
 * position and asks it to hide after two seconds. Both public entry points share one index, so
 * each hint is shown once.
 */
using UnityEngine;

public class Hints : MonoBehaviour {
	private Game _gameScript;
	private int _currentHintIndex = 0;
	public GameObject Finger;
	// Use this for initialization
	void Start () {
		_gameScript = FindObjectOfType<Game>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void ShowHint()
	{
		// Once the index passes the last hint, further calls are ignored.
		if (_currentHintIndex >= _gameScript.Hints.Length) {
			return;
		}
		Hint hint = _gameScript.Hints[_currentHintIndex];
		Finger.SetActive(true);
		Finger.transform.localPosition = new Vector3(hint.Position.x, hint.Position.y);
		Finger fingerScript = Finger.GetComponent<Finger>();
		fingerScript.Invoke("Hide", 2);
		_currentHintIndex++;
	}
	
	public void ShowProductiveHint()
	{
		ShowHint();
	}
	public void ShowDemoHint()
	{
		ShowHint();
	}
}
