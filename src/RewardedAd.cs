/*
 * Shows the "rewardedVideo" ad placement, handing its ShowResult to the caller's action.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
///     Plays a rewarded (video) ad.
/// </summary>
public class RewardedAd : MonoBehaviour
{
    public void ShowRewardedAd(Action<ShowResult> action)
    {
        // When the ad is not ready nothing is shown, so the action is never called.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions {resultCallback = action};
            Advertisement.Show("rewardedVideo", options);
        }
    }
}
