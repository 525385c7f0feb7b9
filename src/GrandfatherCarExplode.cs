using UnityEngine;

public class GrandfatherCarExplode : MonoBehaviour {
  public GameObject[] Cracks;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

  /// <summary>
  /// Animation event: hides the explosion and reveals the cracks.
  /// </summary>
  void OnAnimationEnd() {
    gameObject.SetActive(false);
    foreach (var crack in Cracks) {
      crack.SetActive(true);
    }
  }
}
