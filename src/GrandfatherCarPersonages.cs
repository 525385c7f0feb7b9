/*
 * Makes one child personage at a time shake. Start collects the direct children whose names begin
 * with "Personage". ShakeRandomPersonage then calls itself every second through Invoke: it removes
 * the shaker from the previous pick and adds a fresh one to a new random pick.
 */
using UnityEngine;
using System.Collections.Generic;

public class GrandfatherCarPersonages : MonoBehaviour {
	GameObject _currentPersonage;
	List<GameObject> _personages = new List<GameObject>();
	// Use this for initialization
	void Start () {
		foreach (Transform personage in transform) {
			// The length check keeps Substring(0,9) from throwing on names shorter than nine
			// characters.
			if (personage.name.Length >= 9 && personage.name.Substring(0,9) == "Personage") {
				_personages.Add(personage.gameObject);
			}
		}
		Invoke("ShakeRandomPersonage", 1);
	}
	// Update is called once per frame
	void Update () {
	
	}
	void ShakeRandomPersonage()
	{
		if (_currentPersonage) {
			Destroy(_currentPersonage.GetComponent<ShakeObject>());
		}
		// Integer Random.Range excludes the upper bound, so the index runs from 0 to Count-1, and
		// the same personage can be picked twice in a row.
		GameObject personage = _personages[Random.Range(0, _personages.Count)];
		ShakeObject sko = personage.AddComponent<ShakeObject>();
		sko.ShakeTime = 999;
		sko.MaxRange = 5;
		sko.Shake(true);
		_currentPersonage = personage;
		Invoke("ShakeRandomPersonage", 1);
	}
}
