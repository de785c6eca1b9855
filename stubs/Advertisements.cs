// Stand-in for Unity Ads (UnityEngine.Advertisements). There is no ad network here: nothing is ready
// unless a test sets ready; a shown video plays to its end and answers result.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool ready;
        public static ShowResult result = ShowResult.Finished;

        public static bool IsReady() => ready;
        public static bool IsReady(string placementId) => ready;
        public static void Show() => Debug.Log("Unity Ads: ad shown");

        public static void Show(string placementId, ShowOptions showOptions)
        {
            Debug.Log("Unity Ads: " + placementId + " shown");
            showOptions.resultCallback(result);
        }
    }
}
