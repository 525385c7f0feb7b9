/*
 * Skeleton-scene personage. DoScary plays Scary. Happy plays sit-dance and the laugh, then reports
 * success two seconds later. The Animation it plays is looked up in Update.
 */
using UnityEngine;

public class CemeterySkeletonPersonage : GameItem {
  public AudioClip Laugh;

  private Animation _animation;

  // Use this for initialization
  void Start () {
    base.Start();    
	}
	
	// Update is called once per frame
	void Update () {
    _animation = this.GetComponent<Animation>();
  }
	
	void OnObjectClick() {
  }

  void DoScary() {
    _animation.Play("Scary");
  }

  void Fail() {
    _gameScript.OnFail();
  }

  void Success() {
    _gameScript.OnSuccess();
  }

  public void Happy() {
    _animation.Play("sit-dance");
    _gameScript.AudioSource.PlayOneShot(this.Laugh);
    Invoke("Success", 2);
  }
}
