using UnityEngine;

public class CemeterySkeletonPumpkin : MonoBehaviour {
  public AudioClip ShakeSound;

  private CemeterySkeleton _gameScript;
  private ShakeObject _shake;

  // Use this for initialization
  void Start () {
    _gameScript = Object.FindObjectOfType<CemeterySkeleton>();
    _shake = GetComponent<ShakeObject>();
  }
	
	// Update is called once per frame
	void Update () {
		
	}
  
  /// <summary>
  /// A decoy: it plays the sound and shakes, with no effect on the outcome.
  /// </summary>
  void OnObjectClick() {
    _gameScript.AudioSource.PlayOneShot(ShakeSound);
    _shake.Shake(true);
  }
}
