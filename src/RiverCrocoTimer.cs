using UnityEngine;
using UnityEngine.UI;

public class RiverCrocoTimer : MonoBehaviour {
	private Text timeText;
	private float time = 99f;

	// Use this for initialization
	void Start () {
		timeText = GetComponent<UnityEngine.UI.Text>();
	}
	
	// Update is called once per frame
	void Update () {
		time -= Time.deltaTime;
		// Loops from 99 down to 0 and restarts; purely decorative.
		if (time < 0) {
			time = 99f;
		}
		// Convert.ToInt32 rounds to nearest, so 98.6 shows as 99.
		timeText.text = System.Convert.ToInt32(time).ToString();
	}
}
