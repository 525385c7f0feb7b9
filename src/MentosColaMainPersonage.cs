/*
 * On click, notifies MentosCola and plays the scene's four animations in sequence.
 */
using UnityEngine;

public class MentosColaMainPersonage : MonoBehaviour {
	public GameObject Scene;
	private Animation _animation;
	private MentosCola colaScript;
	// Use this for initialization
	void Start () {
		_animation = Scene.GetComponent<Animation>();
		colaScript = FindObjectOfType<MentosCola>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnObjectClick()
	{
		colaScript.OnMainPersonageClick();
		_animation.Play("DropMentos");
		// PlayQueued starts each clip after the previous one finishes: drop, fly, explode, then
		// drop personage.
		_animation.PlayQueued("MentosFly");
		_animation.PlayQueued("ColaExplode");
		_animation.PlayQueued("DropPersonage");
	}
}
