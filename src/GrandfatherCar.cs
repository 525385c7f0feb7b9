/*
 * Holds the road and grandfather flags that the car scripts read, and marks SceneMenuQuestion as
 * demo on the first Update.
 */
using UnityEngine;

public class GrandfatherCar : Game {
  public bool IsRoadExploded;
  public bool IsGrandfatherOnRoad;

  private bool _isUpdated;

  void Update() {
    if (!_isUpdated) {
      _isUpdated = true;
      FindObjectOfType<SceneMenuQuestion>().IsDemo = true;
    } else {
      return;
    }
  }
}
