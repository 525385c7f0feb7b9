/*
 * The fly sound plays in Start, when the bat first enables the vampire. OnTouchSkeleton removes
 * the skeleton and makes the personage dance, which leads to success.
 */
using UnityEngine;

public class CemeterySkeletonVampire : MonoBehaviour {
  public GameObject Skeleton;
  public AudioClip Fly;

  private CemeterySkeleton _gameScript;
  private CemeterySkeletonPersonage _personage;

  // Use this for initialization
  void Start () {
    _gameScript = Object.FindObjectOfType<CemeterySkeleton>();
    _personage = Object.FindObjectOfType<CemeterySkeletonPersonage>();

    _gameScript.AudioSource.PlayOneShot(Fly);
  }
	
	// Update is called once per frame
	void Update () {
		
	}

  void OnTouchSkeleton() {
    Skeleton.SetActive(false);
    _personage.Happy();
  }

  void OnEnd() {
  }
}
