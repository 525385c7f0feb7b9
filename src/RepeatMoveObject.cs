/*
 * Swings x between -1 and 1 by sine; y, z unchanged.
 */
using UnityEngine;

public class RepeatMoveObject : MonoBehaviour {

	float Speed = 1;

	void Update () {
		transform.position = new Vector3(Mathf.Sin(Time.time*Speed), transform.position.y, transform.position.z);
	}
}
