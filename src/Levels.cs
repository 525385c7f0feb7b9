using UnityEngine;

public class Levels : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// A negative direction fades in on entering the level list.
		FindObjectOfType<Fading>().BeginFade(-1);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
