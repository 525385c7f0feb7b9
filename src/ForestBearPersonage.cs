/*
 * An upward swipe plays the bear sound, activates MyBear and hides this personage; other
 * directions do nothing.
 */
using UnityEngine;

public class ForestBearPersonage : MonoBehaviour {
  public GameObject MyBear;
  public AudioClip BearAudio;

  private ForestBear _gameScript;

	void Start () {
    _gameScript = Object.FindObjectOfType<ForestBear>();
  }
	
	// Update is called once per frame
	void Update () {
		
	}

  void OnObjectSwipe(SwipeCheck.SwipeDirection direction) {
    if (direction == SwipeCheck.SwipeDirection.Up) {
      _gameScript.AudioSource.PlayOneShot(BearAudio);
      MyBear.SetActive(true);
      gameObject.SetActive(false);
    }
  }
}
