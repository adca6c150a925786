// Stand-in for the Google Mobile Ads plugin: a requested ad is loaded at once, and showing one
// logs its kind and uses it up. No network.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api {

    public class AdRequest {

        public class Builder {

            public AdRequest Build() {
                return new AdRequest();
            }
        }
    }

    public class Reward : EventArgs {
    }

    public class InterstitialAd {

        bool loaded;

        public event EventHandler<EventArgs> OnAdClosed;

        public InterstitialAd(string adUnitId) {
        }

        public void LoadAd(AdRequest request) {
            loaded = true;
        }

        public bool IsLoaded() {
            return loaded;
        }

        public void Show() {
            Debug.Log("Showing interstitial ad");
            loaded = false;
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class RewardBasedVideoAd {

        bool loaded;

        public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();

        public event EventHandler<Reward> OnAdRewarded;
        public event EventHandler<EventArgs> OnAdClosed;

        public void LoadAd(AdRequest request, string adUnitId) {
            loaded = true;
        }

        public bool IsLoaded() {
            return loaded;
        }

        /// <summary>
        /// Unlike the real plugin, where reward and close wait on the viewer, Show here raises both
        /// at once, reward first.
        /// </summary>
        public void Show() {
            Debug.Log("Showing rewarded video ad");
            loaded = false;
            OnAdRewarded?.Invoke(this, new Reward());
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
