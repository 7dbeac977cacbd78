// Stand-in for the ad network: a load makes an ad ready, showing one uses it up and raises the
// event the real network would (the reward after a video, the close after an interstitial).
using System;
using Headless;

namespace TechMgr {

    public class Ad {

        public static event Action<string, double> OnVideoRewarded;
        public static event Action OnInterstitialClosed;

        static bool videoReady, interstitialReady;

        public static void LoadBanner() { }

        public static void ShowBanner() {
            Engine.Record("ad: banner");
        }

        public static void LoadVideo() {
            videoReady = true;
        }

        public static bool HasVideo() {
            return videoReady;
        }

        public static void ShowVideo() {
            if (!videoReady) return;
            videoReady = false;
            Engine.Record("ad: rewarded video");
            OnVideoRewarded?.Invoke("revive", 1);
        }

        public static void LoadInterstitial() {
            interstitialReady = true;
        }

        public static bool HasInterstitial() {
            return interstitialReady;
        }

        public static void ShowInterstitial() {
            if (!interstitialReady) return;
            interstitialReady = false;
            Engine.Record("ad: interstitial");
            OnInterstitialClosed?.Invoke();
        }
    }
}
