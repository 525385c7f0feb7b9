using UnityEngine;

public class BarPooIlluminati : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

  /// <summary>
  /// Moves the object to a fixed local y of 316 and keeps its x and z.
  /// </summary>
  void OnObjectClick() {
    gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x, 316, gameObject.transform.localPosition.z);
  }
}
