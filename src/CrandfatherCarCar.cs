using UnityEngine;

public class CrandfatherCarCar : MonoBehaviour {
  public AudioClip EngineAudio;

  /// <summary>
  /// Static so that only the first car to leave raises OnFail. It is reset in each car's Start,
  /// as IsEnginePlaying is, so that each round plays the engine sound once.
  /// </summary>
  public static bool IsFailRunned;

  private SmoothMove _smoothMove;
  private SmoothMove[] _allSmoothMove;
  private GrandfatherCar _gameScript;

  public static bool IsEnginePlaying = false;
  
  private bool _isGameEnd;

	// Use this for initialization
	void Start () {
    IsFailRunned = false;
    IsEnginePlaying = false;
    _smoothMove = GetComponent<SmoothMove>();
    _allSmoothMove = FindObjectsOfType<SmoothMove>();

    _gameScript = FindObjectOfType<GrandfatherCar>();
  }
	
	// Update is called once per frame
	void Update () {
		if (!_isGameEnd) {
      // Only the grandfather's car leaving the top edge, after the explosion and with grandfather
      // on the road, wins.
      if (_gameScript.IsRoadExploded && _gameScript.IsGrandfatherOnRoad && this.name == "GrandfatherCar") {
        if (gameObject.transform.localPosition.y > 800) {
          _isGameEnd = true;
          _gameScript.OnSuccess();
          _gameScript.AudioSource.Stop();
          return;
        }
      }

      // Any other car past y 800 loses, at most once across all cars.
      if (gameObject.transform.localPosition.y > 800) {
        if (!IsFailRunned) {
          IsFailRunned = true;
          _gameScript.OnFail();
        }        
        return;
      }
    }
  }

  void OnObjectClick() {
    // Tapping with only one of the two conditions met, or tapping another car once both are met,
    // loses at once.
    if ((_gameScript.IsRoadExploded && !_gameScript.IsGrandfatherOnRoad)
      || (!_gameScript.IsRoadExploded && _gameScript.IsGrandfatherOnRoad)
      || (_gameScript.IsRoadExploded && _gameScript.IsGrandfatherOnRoad && this.name != "GrandfatherCar")) {
      _gameScript.OnFail();
      return;
    }

    if (_gameScript.IsRoadExploded && _gameScript.IsGrandfatherOnRoad && this.name == "GrandfatherCar") {
      _smoothMove.IsActive = true;
    } else {
      // Otherwise all cars start moving, and the engine sound plays only once because of the
      // static flag.
      foreach (SmoothMove smoothMove in _allSmoothMove) {
        smoothMove.IsActive = true;
      }

      if (!IsEnginePlaying) {
        IsEnginePlaying = true;
        _gameScript.AudioSource.PlayOneShot(EngineAudio);
      }      
    }  
  }
}
