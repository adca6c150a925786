/*
 * Keeps one interstitial loaded at a time and publishes the last awakened instance in the static
 * current, through which other scripts show the interstitial or the shared rewarded video and ask
 * whether that video is ready. Awake must run before ShowFullScreenAd, which otherwise finds no
 * interstitial.
 */
using GoogleMobileAds.Api;
using UnityEngine;

public class Ads_Script : MonoBehaviour {

    public static Ads_Script current;

    public string interstitialAdUnitId = "ca-app-pub-3940256099942544/1033173712";

    InterstitialAd interstitial;

    void Awake () {

        current = this;
        RequestInterstitial();
    }

    void RequestInterstitial () {

        interstitial = new InterstitialAd(interstitialAdUnitId);
        // A shown interstitial is used up, so each close requests the next.
        interstitial.OnAdClosed += (sender, args) => RequestInterstitial();
        interstitial.LoadAd(new AdRequest.Builder().Build());
    }

    public void ShowFullScreenAd() {

        if (interstitial.IsLoaded()) {

            interstitial.Show();
        }
    }

    public bool canShowRewardedVideoAd() {

        return RewardBasedVideoAd.Instance.IsLoaded();
    }

    public void ShowRewardedVideoAd() {

        RewardBasedVideoAd.Instance.Show();
    }
}
