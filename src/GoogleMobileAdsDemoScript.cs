/*
 * Loads the shared rewarded video on Awake and again after every close, and turns the video's
 * reward and close callbacks into the static VideoDone event.
 */
using System;
using GoogleMobileAds.Api;
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour {

    // True once the player has earned the reward; false when the video closes.
    public static event Action<bool> VideoDone;

    public string rewardedVideoAdUnitId = "ca-app-pub-3940256099942544/5224354917";

    void Awake () {

        // Handlers go on the shared Instance, so each awakened copy of this component adds its own
        // and VideoDone fires once per copy.
        RewardBasedVideoAd.Instance.OnAdRewarded += (sender, reward) => VideoDone?.Invoke(true);
        RewardBasedVideoAd.Instance.OnAdClosed += HandleRewardBasedVideoClosed;
        RequestRewardBasedVideo();
    }

    void RequestRewardBasedVideo () {

        RewardBasedVideoAd.Instance.LoadAd(new AdRequest.Builder().Build(), rewardedVideoAdUnitId);
    }

    void HandleRewardBasedVideoClosed (object sender, EventArgs args) {

        VideoDone?.Invoke(false);
        RequestRewardBasedVideo();
    }
}
