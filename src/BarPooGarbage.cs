using UnityEngine;

public class BarPooGarbage : MonoBehaviour {
  public AudioClip GarbageShake;

  private Animation _animation;
  private BarPoo _gameScript;

	// Use this for initialization
	void Start () {
    _animation = this.GetComponent<Animation>();
    _gameScript = Object.FindObjectOfType<BarPoo>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

  /// <summary>
  /// Shakes the garbage and plays its sound; this never ends the game.
  /// </summary>
  void OnObjectClick() {
    _animation.Play("garbage-shake");

    // Needs BarPoo.Start to have run, since it assigns AudioSource.
    _gameScript.AudioSource.PlayOneShot(GarbageShake);
  }
}
