using UnityEngine;

public class Menu : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void PlayButton()
	{
		// Loads without fade and replaces the current scenes.
		FindObjectOfType<Main>().LoadScene("Levels");
	}
}
