// Stand-in for the StartApp ad SDK. There is no ad network here: showing an ad or the splash logs it.
using UnityEngine;

namespace StartApp
{
    public static class StartAppWrapper
    {
        public static void showAd() => Debug.Log("StartApp: ad shown");
        public static void loadAd() { }
        public static void showSplash() => Debug.Log("StartApp: splash shown");
    }
}
