/*
 * Handles the three boxes. The first click on any box ends the game, hides that box and plays the
 * click sound; later clicks return early.
 */
using UnityEngine;

public class RiverCrocoBox : MonoBehaviour {
	private RiverCroco _gameScript;

	// Use this for initialization
	void Start () {
		_gameScript = FindObjectOfType<RiverCroco>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnObjectClick()
	{
		if (_gameScript.IsGameEnd) {
			return;
		}
		_gameScript.IsGameEnd = true;
		gameObject.SetActive(false);
		_gameScript.AudioSource.PlayOneShot(_gameScript.Click);
		bool isFail = true;
		// Only Box1 shows the bee and avoids failure. Box2 and Box3 show the trap or poo and fail,
		// and any other name fails without showing anything.
		switch (name) {
		case "Box1" : 
			_gameScript.Bee.SetActive(true);
			isFail = false;
			break;
		case "Box2" :
			_gameScript.Trap.SetActive(true);
			break;
		case "Box3" :
			_gameScript.Poo.SetActive(true);
			break;
		}
		if (isFail) {
			_gameScript.GameFail();
		}
	}
}
