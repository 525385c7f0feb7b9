/*
 * Level button: in Start it finds Main and the AudioSource on the object named "Games", asks Main
 * whether SceneName is enabled, and shows QuestionSprite when it is not.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadScene : MonoBehaviour
{
	public AudioClip ClickAudio;
	public string SceneName;
	public Sprite QuestionSprite;
	Main _mainScript;

	AudioSource _audioSource;
	bool _isEnabled = true;

	// Use this for initialization
	private void Start()
	{
		_mainScript = FindObjectOfType<Main>();

		_audioSource = GameObject.Find("Games").GetComponent<AudioSource>();

		_isEnabled = _mainScript.IsGameEnabled(SceneName);

		if (!_isEnabled)
		{
			var image = GetComponent<Image>();
			image.sprite = QuestionSprite;
		}
	}

	// Update is called once per frame
	private void Update()
	{
	}

	public void OnLoadScene()
	{
		// Locked levels ignore clicks.
		if (_isEnabled)
		{
			_audioSource.PlayOneShot(ClickAudio);
			_mainScript.LoadGame(SceneName);
		}
	}
}
