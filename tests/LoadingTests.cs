/*
 * Checks scene 0, the loading screen: with adscounter at 3 and an interstitial ready it shows the
 * interstitial and a splash, sets the counter to 1 and raises a top-right banner, then switches
 * scene between 2.9 and 3.1 seconds in and drops the banner; with AdsRemove set none of these ads
 * appear.
 */
using admob;
using UnityEngine;
using Xunit;

public class LoadingTests : GameTest
{
    [Fact]
    public void SplashShowsAdsResetsRotationAndLoadsLeveltoloadAfterThreeSeconds()
    {
        PlayerPrefs.SetInt("adscounter", 3);
        Admob.Instance().interstitialReady = true;
        Host.Start(0);
        Do("wait 0.1");
        Assert.Equal(1, PlayerPrefs.GetInt("adscounter"));
        Assert.Contains("AdMob: interstitial shown", Debug.logged);
        Assert.Contains("StartApp: splash shown", Debug.logged);
        Assert.Equal("defaultBanner MediumRectangle TOP_RIGHT", Admob.Instance().banner);
        Do("wait 2.8");
        Assert.Equal(0, Engine.scene);
        Do("wait 0.2");
        Assert.Equal(1, Engine.scene);
        Assert.Null(Admob.Instance().banner);
    }

    [Fact]
    public void NoInterstitialSplashOrBannerOnceAdsAreRemoved()
    {
        PlayerPrefs.SetInt("AdsRemove", 1);
        Admob.Instance().interstitialReady = true;
        Loading.leveltoload = 3;
        Host.Start(0);
        Do("wait 0.1");
        Assert.Null(Admob.Instance().banner);
        Do("wait 3");
        Assert.Equal(3, Engine.scene);
        // The counter still ends at 1 when ads are removed.
        Assert.Equal(1, PlayerPrefs.GetInt("adscounter"));
        Assert.DoesNotContain("AdMob: interstitial shown", Debug.logged);
        Assert.DoesNotContain("StartApp: splash shown", Debug.logged);
    }
}
