using UnityEngine;

public class MentosColaSuccess : MonoBehaviour {
	private Game _gameScript;
	// Use this for initialization
	void Start () {
		// Takes the first Game found, whatever its subclass.
		_gameScript = FindObjectOfType<Game>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void OnSuccess()
	{
		_gameScript.OnSuccess();
	}
}
