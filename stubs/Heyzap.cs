// Stand-in for the Heyzap ad SDK. There is no ad network here: nothing is available unless a test
// sets available; a shown incentivized ad plays to its end and tells its listener so.
using UnityEngine;

namespace Heyzap
{
    public static class HZIncentivizedAd
    {
        public delegate void AdDisplayListener(string state, string tag);

        public static bool available;
        static AdDisplayListener listener;

        public static bool IsAvailable() => available;
        public static void setDisplayListener(AdDisplayListener displayListener) => listener = displayListener;
        public static void Fetch() => listener?.Invoke(available ? "available" : "fetch_failed", "default");

        public static void show()
        {
            Debug.Log("Heyzap: incentivized ad shown");
            listener?.Invoke("incentivized_result_complete", "default");
        }
    }

    public static class HZInterstitialAd
    {
        public static bool available;

        public static bool IsAvailable() => available;
        public static void show() => Debug.Log("Heyzap: interstitial shown");
    }
}
