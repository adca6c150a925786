// Stand-in for the Chartboost SDK: a cached interstitial is there at once, and showing it
// logs a line and uses it up. No network.
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK {

    public class CBLocation {

        public static readonly CBLocation Default = new CBLocation();
    }

    public static class Chartboost {

        static HashSet<CBLocation> cached = new HashSet<CBLocation>();

        public static void cacheInterstitial(CBLocation location) {
            cached.Add(location);
        }

        public static bool hasInterstitial(CBLocation location) {
            return cached.Contains(location);
        }

        public static void showInterstitial(CBLocation location) {
            Debug.Log("Showing Chartboost interstitial");
            cached.Remove(location);
        }
    }
}
