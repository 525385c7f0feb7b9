using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fades the full-screen overlay Image on this object: 1 fades out to black, -1 fades back in.
/// </summary>
public class Fading : MonoBehaviour {
	public float FadeSpeed = 2f;
	private float _alpha = 0;
	private int _direction = -1;
	private Image _image;

	void Start () {
		_image = GetComponent<Image>();
	}

	void Update () {
		_alpha = Mathf.Clamp01(_alpha + _direction * FadeSpeed * Time.deltaTime);
		Color color = _image.color;
		color.a = _alpha;
		_image.color = color;
	}

	/// <summary>
	/// Returns the seconds that a full fade takes.
	/// </summary>
	public float BeginFade (int direction) {
		_direction = direction;
		return 1 / FadeSpeed;
	}
}
