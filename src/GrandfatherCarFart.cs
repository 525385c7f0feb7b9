using UnityEngine;

public class GrandfatherCarFart : MonoBehaviour {
  public GameObject Fart;
  public AudioClip FartAudio;

  private GrandfatherCar _gameScript;

	// Use this for initialization
	void Start () {
    _gameScript = Object.FindObjectOfType<GrandfatherCar>();
    
	}
	
	// Update is called once per frame
	void Update () {
		
	}

  /// <summary>
  /// The fart only works after the road has exploded. It replaces the shared source's clip and
  /// interrupts what was playing.
  /// </summary>
  void OnObjectClick() {
    if (!_gameScript.IsRoadExploded) {
      return;
    }

    Fart.SetActive(true);
    _gameScript.AudioSource.clip = FartAudio;
    _gameScript.AudioSource.Play();
  } 
}
