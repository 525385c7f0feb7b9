/*
 * A downward swipe on the legs plays the personage's long-legs animation; other swipe directions
 * are ignored.
 */
using UnityEngine;

public class BarPooLegs : MonoBehaviour {
  public Animation PersonageAnimation;
  
  void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

  void OnObjectSwipe(SwipeCheck.SwipeDirection direction) {
    if (direction == SwipeCheck.SwipeDirection.Down) {
      this.PersonageAnimation.Play("long-legs");  
    }
  }
}
