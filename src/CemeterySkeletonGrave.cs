/*
 * Clicking the grave shows the Skeleton and sets the flag that lets the bat turn into the vampire.
 */
using UnityEngine;

public class CemeterySkeletonGrave : MonoBehaviour {
  public GameObject Skeleton;
  
  private CemeterySkeleton _gameScript;

	void Start () {
    _gameScript = Object.FindObjectOfType<CemeterySkeleton>();
  }
	
	// Update is called once per frame
	void Update () {
		
	}

  void OnObjectClick() {
    _gameScript.IsSkeletonShown = true;
    Skeleton.SetActive(true);    
  }
}
