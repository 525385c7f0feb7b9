using UnityEngine;

public class BarPooTrollface : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

  /// <summary>
  /// Moves the object to a fixed local x of 390 and keeps its y and z.
  /// </summary>
  void OnObjectClick() {
    gameObject.transform.localPosition = new Vector3(390, gameObject.transform.localPosition.y, gameObject.transform.localPosition.z);
  }
}
