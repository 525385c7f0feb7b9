/*
 * Sound toggle: loads the on/off setting from PlayerPrefs, shows the matching sprite and sets the
 * global AudioListener volume to 1 or 0; each click flips the setting and saves it.
 */
using UnityEngine;
using UnityEngine.UI;

public class SceneMenuSound : MonoBehaviour
{
	const string IS_AUDIO_ENABLED = "is_audio_enabled";
	public Sprite Sound;
	public Sprite NoSound;
	private Image _image;
	private bool _isSound = true;

	// Use this for initialization
	private void Start()
	{
		_image = GetComponent<Image>();

		var isAudioEnabled = PlayerPrefs.GetString(IS_AUDIO_ENABLED);
		var isSound = true;

		// A missing key reads as an empty string, which leaves sound on; saved values are
		// bool.ToString text that bool.Parse reads back.
		if (!string.IsNullOrEmpty(isAudioEnabled))
		{
			isSound = bool.Parse(isAudioEnabled);
		}

		if (!isSound)
		{
			_isSound = false;
			_image.sprite = NoSound;
		}
		AudioListener.volume = _isSound ? 1 : 0;
	}

	private void OnObjectClick()
	{
		if (_isSound)
		{
			_image.sprite = NoSound;
		}
		else
		{
			_image.sprite = Sound;
		}

		_isSound = !_isSound;

		PlayerPrefs.SetString(IS_AUDIO_ENABLED, _isSound.ToString());
		AudioListener.volume = _isSound ? 1 : 0;
	}
}
