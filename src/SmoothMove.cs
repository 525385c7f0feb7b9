/*
 * When IsActive, eases localPosition toward Target with SmoothDamp, carrying velocity between
 * frames; on the first active frame it stops any ShakeObject so that only one script moves the
 * object.
 */
using UnityEngine;

public class SmoothMove : MonoBehaviour
{
	public float SmoothTime = 2.0f;
	private Vector3 velocity = Vector3.zero;
	public Vector3 Target;

	public bool IsActive;
	private bool _isFirstRun;

	// Update is called once per frame
	private void Update()
	{
		if (!IsActive) return;

		if (!_isFirstRun)
		{
			_isFirstRun = true;
			var shakeObject = GetComponent<ShakeObject>();
			if (shakeObject) shakeObject.Shake(false);
		}

		transform.localPosition = Vector3.SmoothDamp(transform.localPosition, Target, ref velocity, SmoothTime);
	}
}
