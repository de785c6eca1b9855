// Stand-in for the AdMob plugin (namespace admob). There is no ad network here: nothing is ready
// unless a test marks it so; the banner shown is kept for the host's screen.
using UnityEngine;

namespace admob
{
    public enum AdSize { Banner, MediumRectangle, SmartBanner }

    public enum AdPosition { TOP_CENTER, TOP_RIGHT, BOTTOM_LEFT, BOTTOM_RIGHT }

    public class Admob
    {
        static readonly Admob instance = new Admob();
        public static Admob Instance() => instance;

        public bool interstitialReady, rewardedVideoReady;
        /// <summary>The banner on screen: its name, size and position; null when none.</summary>
        public string banner;
        string bannerName;

        public void initAdmob(string bannerId, string interstitialId) => Debug.Log("AdMob: set up");

        public void showBannerRelative(AdSize size, AdPosition position, int marginY, string instanceName)
        {
            bannerName = instanceName;
            banner = instanceName + " " + size + " " + position;
            Debug.Log("AdMob: banner " + banner);
        }

        public void removeBanner(string instanceName)
        {
            if (instanceName == bannerName) banner = bannerName = null;
        }

        public void loadInterstitial() { }
        public bool isInterstitialReady() => interstitialReady;
        public bool isRewardedVideoReady() => rewardedVideoReady;

        public void showInterstitial()
        {
            if (interstitialReady) Debug.Log("AdMob: interstitial shown");
        }

        public void showRewardedVideo() => Debug.Log("AdMob: rewarded video shown");
    }
}
