/*
 * Hide deactivates this GameObject; Start and Update are empty.
 */
using UnityEngine;

public class Finger : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}

	public void Hide(){
		gameObject.SetActive(false);
	}
}
