/*
 * Before the grave has raised the skeleton, clicking the bat plays a sound and shakes it.
 * Afterwards, a click swaps the bat for the Vampire object.
 */
using UnityEngine;

public class CemeterySkeletonBat : MonoBehaviour {
  public GameObject Vampire;
  public AudioClip ShakeSound;

  private CemeterySkeleton _gameScript;  
  private ShakeObject _shake;
	
  void Start () {
    _gameScript = Object.FindObjectOfType<CemeterySkeleton>();
    _shake = GetComponent<ShakeObject>();
	}
	
	// Update is called once per frame
	void Update () {		
	}


  void OnObjectClick() {
    if (_gameScript.IsSkeletonShown) {
      gameObject.SetActive(false);
      Vampire.SetActive(true);
    } else {
      _gameScript.AudioSource.PlayOneShot(ShakeSound);
      _shake.Shake(true);
    }
  }
}
