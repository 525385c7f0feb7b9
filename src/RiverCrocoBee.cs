using UnityEngine;

public class RiverCrocoBee : MonoBehaviour {
	private RiverCroco _gameScript;
	private RiverCrocoPersonage _personage;
	// Use this for initialization
	void Start () {
		_gameScript = FindObjectOfType<RiverCroco>();
		_personage = FindObjectOfType<RiverCrocoPersonage>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Animation event: grounds the personage, then fails the level.
	/// </summary>
	public void OnFail()
	{
		_personage.Fail();
		_gameScript.OnFail();
	}
	
}
