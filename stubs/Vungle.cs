// Stand-in for the Vungle ad SDK. There is no ad network here: no advert is available unless a test
// sets available.
using UnityEngine;

public static class Vungle
{
    public static bool available;

    public static bool isAdvertAvailable(string placementId) => available;
    public static void playAd(string placementId) => Debug.Log("Vungle: ad shown");
    public static void loadAd(string placementId) { }
}
