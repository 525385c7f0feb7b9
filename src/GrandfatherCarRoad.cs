/*
 * Detonates the road on click. Once the click count reaches MAX_CLICKS, it plays the explosion
 * clip through the game's AudioSource, shows the bomb and sets IsRoadExploded on the game; later
 * clicks do nothing.
 */
using UnityEngine;

public class GrandfatherCarRoad : MonoBehaviour {
	private GrandfatherCar _gameScript;
	public GameObject Bomb;
	private const int MAX_CLICKS = 1;
	private int _clicksCount;
	private bool _isFinished;
	public AudioClip Explode;
	// Use this for initialization
	void Start () {
		_gameScript = FindObjectOfType<GrandfatherCar>();
	}
	// Update is called once per frame
	void Update () {
	
	}
	void OnObjectClick()
	{
		if (_isFinished) {
			return;
		}
		_clicksCount++;
		// With MAX_CLICKS at 1, the first click triggers this.
		if (_clicksCount >= MAX_CLICKS) {
			_gameScript.AudioSource.PlayOneShot(Explode);
			Bomb.SetActive(true);
			_isFinished = true;
			_gameScript.IsRoadExploded = true;
		}
	}
}
