using UnityEngine;

public class CemeterySkeletonSkeleton : GameItem {
  private ShakeObject _shake;
  private CemeterySkeletonPersonage _personage;

  // Use this for initialization
  void Start () {
    base.Start();
    _shake = GetComponent<ShakeObject>();
    _personage = Object.FindObjectOfType<CemeterySkeletonPersonage>();
  }
	
	// Update is called once per frame
	void Update () {
		
	}

  /// <summary>
  /// Invoke with 0 runs DoScary on the personage through messaging, which reaches its private
  /// method.
  /// </summary>
  void OnObjectClick() {
    _shake.Shake(true);
    _personage.Invoke("DoScary", 0);
  }
}
