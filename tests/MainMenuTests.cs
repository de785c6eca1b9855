/*
 * Exercises scene 1, the main menu: the banner and its conditions, the settings, sound and quit
 * panels, store and policy links, a quality recommendation derived from SystemInfo memory sizes,
 * the first-run panel, buying ad removal with Cash, rewarded videos that pay Cash, and the music
 * object that outlives scene changes. Every test starts the menu through Menu, which seeds Cash
 * before the scene runs and lets 0.1 seconds pass so start-up code has finished before any click.
 */
using admob;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class MainMenuTests : GameTest
{
    static void Menu(int cash = 0)
    {
        PlayerPrefs.SetInt("Cash", cash);
        Host.Start(1);
        Do("wait 0.1");
    }

    static Color ColorOf(string name) => GameObject.Find(name).GetComponent<Image>().color;

    [Fact]
    public void PlayRemovesTheBannerAndLoadsVehicleSelection()
    {
        // A stored quality of 1 is what lets the banner appear, so this test can see it removed.
        PlayerPrefs.SetInt("quality", 1);
        Menu();
        Assert.NotNull(Admob.Instance().banner);
        Do("click MainMenu Play");
        Assert.Null(Admob.Instance().banner);
        Assert.Equal("Rikhshaw Selection", Engine.sceneName);
    }

    [Fact]
    public void SettingsPanelSwapsWithTheMenuAndBack()
    {
        Menu();
        Do("click MainMenu SettingClick");
        Assert.True(Shown("Setting_Panal"));
        Assert.False(Shown("Main_menue_panal"));
        Do("click MainMenu OK");
        Assert.False(Shown("Setting_Panal"));
        Assert.True(Shown("Main_menue_panal"));
    }

    [Fact]
    public void SoundOffPausesAllAudioAndSoundOnResumesIt()
    {
        Menu();
        Do("click MainMenu SoundOff");
        Assert.True(AudioListener.pause);
        Assert.True(Shown("Sound_off"));
        Assert.False(Shown("Sound_on"));
        Do("click MainMenu SoundOn");
        Assert.False(AudioListener.pause);
        Assert.True(Shown("Sound_on"));
        Assert.False(Shown("Sound_off"));
    }

    [Fact]
    public void EscapeAsksBeforeQuitting()
    {
        Menu();
        Do("key Escape");
        Assert.True(Shown("Quit_panal"));
        Do("click MainMenu no_quit");
        Assert.False(Shown("Quit_panal"));
        Assert.False(Engine.quit);
        // Quit_p reopens the same quit panel that Escape did, and only yes_quit sets Engine.quit.
        Do("click MainMenu Quit_p", "click MainMenu yes_quit");
        Assert.True(Engine.quit);
    }

    [Theory]
    [InlineData("MoreGames", "/store/apps/dev?")]
    [InlineData("Rateus", "/store/apps/details?")]
    [InlineData("Privacy_Policy", "/privacy-policy/")]
    public void LinksOpenTheirPages(string button, string page)
    {
        Menu();
        Do("click MainMenu " + button);
        // Only a path fragment of the opened URL is checked.
        Assert.Contains(page, Application.openedURL);
    }

    /// <summary>
    /// The banner needs both quality stored as 1 and AdsRemove at 0; losing either condition leaves
    /// the AdMob banner null.
    /// </summary>
    [Theory]
    [InlineData(1, 0, true)]
    [InlineData(0, 0, false)]
    [InlineData(1, 1, false)]
    public void BannerShowsOnlyOnceQualityIsStoredAndAdsAreNotRemoved(int quality, int adsRemove, bool banner)
    {
        PlayerPrefs.SetInt("quality", quality);
        PlayerPrefs.SetInt("AdsRemove", adsRemove);
        Menu();
        Assert.Equal(banner ? "defaultBanner MediumRectangle BOTTOM_LEFT" : null, Admob.Instance().banner);
    }

    /// <summary>
    /// Rows trace the recommendation: 1024 of system memory gives LOW even with 1024 of graphics
    /// memory, 4096 system with only 257 graphics gives MEDIUM, and 513 graphics with 2049 system
    /// gives HIGH. The LOW and MEDIUM texts end in a space and HIGH does not, and the comparison is
    /// exact.
    /// </summary>
    [Theory]
    [InlineData(0, 16384, "LOW ", 0)]
    [InlineData(1024, 1024, "LOW ", 0)]
    [InlineData(257, 4096, "MEDIUM ", 1)]
    [InlineData(1024, 2048, "MEDIUM ", 1)]
    [InlineData(513, 2049, "HIGH", 2)]
    public void QualityIsRecommendedFromMemoryWithItsButtonInRed(int graphics, int system, string text, int button)
    {
        SystemInfo.graphicsMemorySize = graphics;
        SystemInfo.systemMemorySize = system;
        Menu();
        Do("click MainMenu SettingClick");
        GraphicsSetings settings = Object.FindObjectOfType<GraphicsSetings>();
        GameObject[] buttons = { settings.LButton, settings.MButton, settings.HButton };
        Assert.Equal(text, settings.RecomendedSettings.text);
        // Both GraphicsSetings and GraphicsSetings1 must show the same recommendation text.
        Assert.Equal(text, Object.FindObjectOfType<GraphicsSetings1>().RecomendedSettings.text);
        // The recommended button is red and the other two stay white, indexed low, medium, high.
        for (int i = 0; i < 3; i++) Assert.Equal(i == button ? Color.red : Color.white, buttons[i].GetComponent<Image>().color);
    }

    /// <summary>
    /// Low, medium and high set quality levels 0, 3 and 5; the third row clicks through the
    /// first-run panel rather than the settings panel, after the settings click has run.
    /// </summary>
    [Theory]
    [InlineData("Setting_Panal", "LowQuality", 0, "LButton")]
    [InlineData("Setting_Panal", "MedQuality", 3, "MButton")]
    [InlineData("FirstRun", "HighQuality", 5, "HButton")]
    public void QualityButtonsSetTheLevelAndTurnGreen(string panel, string method, int level, string button)
    {
        Menu();
        Do("click MainMenu SettingClick", $"click {panel} {method}");
        Assert.Equal(level, QualitySettings.GetQualityLevel());
        Assert.Equal(Color.green, ColorOf(button));
    }

    [Fact]
    public void FirstRunPanelClosesWithAMessageAndStaysHiddenLater()
    {
        Menu();
        Assert.True(Shown("Start_PAnal"));
        Do("click FirstRun close");
        Assert.False(Shown("Start_PAnal"));
        Assert.True(Shown("Msg"));
        // Closing the first-run panel stores quality 1, the same value the banner condition
        // checks.
        Assert.Equal(1, PlayerPrefs.GetInt("quality"));
        Do("wait 2");
        Assert.False(Shown("Msg"));
        // Restarting the scene with the stored preferences shows the panel stays hidden after the
        // first run.
        Host.Start(1);
        Do("wait 0.1");
        Assert.False(Shown("Start_PAnal"));
    }

    /// <summary>
    /// Exactly 1500 Cash is enough and spends all of it; 1499 shows NotEnoughcash and leaves Cash
    /// and AdsRemove unchanged.
    /// </summary>
    [Theory]
    [InlineData(1500, true)]
    [InlineData(1499, false)]
    public void RemovingAdsCosts1500Cash(int cash, bool removed)
    {
        Menu(cash);
        Do("click RemoveAds remove_ads");
        Assert.True(Shown("removeWtihCoins"));
        Assert.False(Shown("_Ad_Cash_button"));
        Do("click RemoveAds yes");
        Assert.False(Shown("removeWtihCoins"));
        Assert.Equal(removed, Shown("removed_Ads_panal"));
        Assert.Equal(!removed, Shown("NotEnoughcash"));
        Assert.Equal(removed ? 1 : 0, PlayerPrefs.GetInt("AdsRemove"));
        Assert.Equal(removed ? 0 : 1499, PlayerPrefs.GetInt("Cash"));
    }

    [Fact]
    public void RemoveAdsDialogButtonsDoWhatTheirBodiesSay()
    {
        Menu(1000);
        // No closes the dialog and its blur and brings the cash button back; with 1000 Cash, yes
        // then shows NotEnoughcash.
        Do("click RemoveAds remove_ads", "click RemoveAds No");
        Assert.False(Shown("removeWtihCoins"));
        Assert.False(Shown("blur_image"));
        Assert.True(Shown("_Ad_Cash_button"));
        Do("click RemoveAds yes");
        Assert.True(Shown("NotEnoughcash"));
        Do("click RemoveAds Close");
        Assert.False(Shown("NotEnoughcash"));
        // ONRemoveAdButton only closes the dialog, while ads_removed by itself shows the removed
        // panel and leaves Cash at 0 from a start of 1000.
        Do("click RemoveAds remove_ads", "click RemoveAds ONRemoveAdButton");
        Assert.False(Shown("removeWtihCoins"));
        Do("click RemoveAds ads_removed");
        Assert.Equal(0, PlayerPrefs.GetInt("Cash"));
        Assert.True(Shown("removed_Ads_panal"));
        Do("click RemoveAds OK");
        Assert.False(Shown("removed_Ads_panal"));
        Assert.True(Shown("_Ad_Cash_button"));
    }

    [Fact]
    public void CashPanelsOpenAndClose()
    {
        Menu();
        Do("click RemoveAds adcash");
        Assert.True(Shown("adcashpanal"));
        Assert.False(Shown("remove_ads_button"));
        Do("click RemoveAds buyWithRealMoney");
        Assert.True(Shown("realcashPanal"));
        Assert.False(Shown("adcashpanal"));
        Do("click RemoveAds Close_ADcash");
        Assert.False(Shown("realcashPanal"));
        Assert.True(Shown("remove_ads_button"));
        Do("click RemoveAds adcash", "click RemoveAds watchvideo");
        Assert.False(Shown("adcashpanal"));
        Assert.False(Shown("blur_image"));
    }

    /// <summary>
    /// Networks are tried in the order Unity Ads, Heyzap, AdMob, and the first ready one plays; the
    /// video pays 500, so 100 becomes 600.
    /// </summary>
    [Theory]
    [InlineData(true, true, true, "Unity Ads: rewardedVideo shown")]
    [InlineData(false, true, true, "Heyzap: incentivized ad shown")]
    [InlineData(false, false, true, "AdMob: rewarded video shown")]
    public void VideoForCashPlaysTheFirstReadyNetworkAndPays500(bool unity, bool heyzap, bool admob, string shown)
    {
        Advertisement.ready = unity;
        HZIncentivizedAd.available = heyzap;
        Admob.Instance().rewardedVideoReady = admob;
        Menu(100);
        Do("click RemoveAds ViewAd");
        // Assert.Single requires exactly one non-banner shown line, proving no later network also
        // played.
        Assert.Equal(shown, Assert.Single(Debug.logged, line => line.Contains(" shown") && !line.Contains("banner")));
        Assert.Equal(600, PlayerPrefs.GetInt("Cash"));
        Assert.False(Shown("NO_Ads"));
    }

    [Fact]
    public void SkippedVideoPaysNothing()
    {
        Advertisement.ready = true;
        // A Skipped result from Unity Ads pays nothing, leaving Cash at 100.
        Advertisement.result = ShowResult.Skipped;
        Menu(100);
        Do("click RemoveAds ViewAd");
        Assert.Equal(100, PlayerPrefs.GetInt("Cash"));
    }

    [Fact]
    public void WithNoVideoReadyTheNoAdsNoticeShowsForOneAndAHalfSeconds()
    {
        Menu(100);
        Do("click RemoveAds ViewAd");
        Assert.True(Shown("NO_Ads"));
        Assert.Equal(100, PlayerPrefs.GetInt("Cash"));
        // The notice hides between 1.4 and 1.6 seconds after the click.
        Do("wait 1.4");
        Assert.True(Shown("NO_Ads"));
        Do("wait 0.2");
        Assert.False(Shown("NO_Ads"));
    }

    /// <summary>
    /// One music instance survives the move to vehicle selection and the loading-to-menu trip, is
    /// destroyed when scene 4 loads, and a new one is created when the menu loads again.
    /// </summary>
    [Fact]
    public void OneMusicLivesAcrossScenesUntilGameplay()
    {
        Menu();
        music first = music.instance;
        Assert.NotNull(first);
        Do("click MainMenu Play", "wait 0.1");
        Assert.Same(first, Object.FindObjectOfType<music>());
        Engine.Load(0);
        Do("wait 3.5");
        Assert.Equal(1, Engine.scene);
        Assert.Same(first, Object.FindObjectOfType<music>());
        Engine.Load(4);
        Do("wait 0.1");
        Assert.Null(Object.FindObjectOfType<music>());
        Assert.True(music.instance == null);
        Engine.Load(1);
        Do("wait 0.1");
        Assert.NotNull(music.instance);
        Assert.NotSame(first, music.instance);
    }
}
