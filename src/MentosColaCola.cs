using UnityEngine;

public class MentosColaCola : MonoBehaviour {
	private MentosCola colaScript;

	// Use this for initialization
	void Start () {
		colaScript = FindObjectOfType<MentosCola>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Swipe messages on the cola are forwarded to the level script, which holds the state.
	/// </summary>
	void OnObjectSwipe(SwipeCheck.SwipeDirection direction)
	{
		colaScript.OnThingSwipe(direction);
	}
}
