/*
 * Hint button: on click it shows a demo hint, or spends one of Main's available hints, or, with
 * none left, plays a rewarded ad and gives the hint only if the ad finished.
 */
using UnityEngine.Advertisements;
using UnityEngine;

public class SceneMenuQuestion : MonoBehaviour
{
	public bool IsDemo;
	Game _gameScript;
	Main _mainScript;
	RewardedAd _rewardedAd;

	Hints _hints;

	// Use this for initialization
	private void Start()
	{
		_gameScript = FindObjectOfType<Game>();

		_mainScript = FindObjectOfType<Main>();

		_rewardedAd = FindObjectOfType<RewardedAd>();

		_hints = FindObjectOfType<Hints>();
	}

	// Update is called once per frame
	private void Update()
	{
	}

	private void OnObjectClick()
	{
		if (IsDemo)
		{
			_hints.ShowDemoHint();
		}
		else if (_mainScript.HintsAvailable > 0)
		{
			_mainScript.HintsAvailable--;
			_hints.ShowProductiveHint();
		}
		else
		{
			// If no ad is ready, this click does nothing and HandleShowResult is not called.
			_rewardedAd.ShowRewardedAd(HandleShowResult);
		}
	}

	private void HandleShowResult(ShowResult result)
	{
		switch (result)
		{
			case ShowResult.Finished:
				Debug.Log("The ad was successfully shown.");
				// Skipped or failed ads give no hint.
				_hints.ShowProductiveHint();
				break;
			case ShowResult.Skipped:
				Debug.Log("The ad was skipped before reaching the end.");
				break;
			case ShowResult.Failed:
				Debug.LogError("The ad failed to be shown.");
				break;
			default:
				break;
		}
	}
}
