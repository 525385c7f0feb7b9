/*
 * Plays ClickAudio on click through the Game object's AudioSource. If there is no Game, it falls
 * back to any AudioSource in the scene, and it logs when it has none.
 */
using UnityEngine;

public class ClickPlay : MonoBehaviour {
  public AudioClip ClickAudio;

  private AudioSource _audioSource;

	// Use this for initialization
	void Start () {
    var game = Object.FindObjectOfType<Game>();
    if (game) {
      _audioSource = game.GetComponent<AudioSource>();
    } else {
       _audioSource = Object.FindObjectOfType<AudioSource>();
    }
  }
	
	// Update is called once per frame
	void Update () {
		
	}

  public void OnObjectClick() {
    if (_audioSource) {
      this._audioSource.PlayOneShot(this.ClickAudio);
    } else {
      Debug.Log("ClickPlay empty audio source");
    }
  }
}
