/*
 * Each river click plays a sound and advances a three-step state. The first click shows the happy
 * bear, the second the angry bear, and every later click replays BearDropShark.
 */
using UnityEngine;

public class GolfBearRiver : MonoBehaviour {
  public GolfBear _script;
  public AudioClip FastStandSound;
  public AudioSource SFXAudioSource;

  enum RiverState {
    River,
    Bear,
    BearWithShark
  }
  /// <summary>
  /// Starts at River and only ever moves forward.
  /// </summary>
  private RiverState _riverState = RiverState.River;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

  void OnObjectClick() {
    SFXAudioSource.PlayOneShot(this.FastStandSound);
    if (_riverState == RiverState.River) {
      _riverState = RiverState.Bear;
      _script.ShowHappyBear();
    } else if(_riverState == RiverState.Bear) {
      _riverState = RiverState.BearWithShark;
      _script.ShowAngryBear();
    } else if(_riverState == RiverState.BearWithShark) {
      _script.BearDropShark();
    }

    Debug.Log("River clicked! State: " + _riverState);
  }
}
