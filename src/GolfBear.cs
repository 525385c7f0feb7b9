/*
 * GolfBearRiver calls these in turn: first the happy bear appears, then it is swapped for the
 * angry bear, and then the angry bear's animation plays.
 */
using UnityEngine;

public class GolfBear : Game {

  public GameObject BearHappy;
  public GameObject BearAngry;

  public void ShowHappyBear() {
    Debug.Log("Happy bear");
    BearHappy.SetActive(true);
  }

  public void ShowAngryBear() {
    Debug.Log("Angry bear");
    BearHappy.SetActive(false);
    BearAngry.SetActive(true);
  }

  public void BearDropShark() {
    Debug.Log("Bear drop shark");
    BearAngry.GetComponent<Animation>().Play();
  }
}
