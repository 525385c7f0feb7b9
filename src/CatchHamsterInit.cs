using UnityEngine;

public class CatchHamsterInit : MonoBehaviour {
  private CatchHamster _gameScript;

	// Use this for initialization
	void Start () {
    // Starts the hamster round after a 0.5 second delay so every item's Start has run first.
    _gameScript = Object.FindObjectOfType<CatchHamster>();

    if (_gameScript) {
      _gameScript.GenerateHamsters();
      _gameScript.Invoke("Run", 0.5f);
    } else {
      Debug.LogError("Catch hamster not found");
    }
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
