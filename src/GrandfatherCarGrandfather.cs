using UnityEngine;

public class GrandfatherCarGrandfather : MonoBehaviour {
  public GameObject GrandfatherCar;

  private GrandfatherCar _gameScript;

	// Use this for initialization
	void Start () {
    _gameScript = Object.FindObjectOfType<GrandfatherCar>();
  }
	
	// Update is called once per frame
	void Update () {
		
	}

  /// <summary>
  /// Puts grandfather in the car, which is one of the two conditions for winning.
  /// </summary>
  void OnObjectClick() {
    gameObject.SetActive(false);
    this.GrandfatherCar.SetActive(true);
    _gameScript.IsGrandfatherOnRoad = true;
  }
}
