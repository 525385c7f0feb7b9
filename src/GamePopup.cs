/*
 * Popup behaviour that gathers its child Image components when it starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class GamePopup: MonoBehaviour {
  void Start() {
     Image[] images = this.gameObject.GetComponentsInChildren<Image>();
     foreach (var image in images) {
     }
  }
  
  void Update() {
    
  }
}
