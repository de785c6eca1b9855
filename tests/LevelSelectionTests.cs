/*
 * Drives scene 3, the level selection, through Host.Start and timed Do steps: stored unlock keys
 * hide exactly one lock, a bottom-right banner appears unless ads were removed, picking a level
 * stores it and passes through scene 0 before scene 4, and Escape returns to vehicle selection.
 */
using admob;
using UnityEngine;
using Xunit;

public class LevelSelectionTests : GameTest
{
    /// <summary>
    /// Locks are named from Lock2, so key Unlock hides Lock2 and UnlockN hides Lock(N+2); the last
    /// row stores 2 under Unlock1, and an opened value of -1 means every lock stays shown.
    /// </summary>
    [Theory]
    [InlineData("Unlock", "0", 0)]
    [InlineData("Unlock1", "1", 1)]
    [InlineData("Unlock2", "2", 2)]
    [InlineData("Unlock3", "3", 3)]
    [InlineData("Unlock4", "4", 4)]
    [InlineData("Unlock5", "5", 5)]
    [InlineData("Unlock6", "6", 6)]
    [InlineData("Unlock7", "7", 7)]
    [InlineData("Unlock8", "8", 8)]
    [InlineData("Unlock1", "2", -1)]
    public void ALockOpensOnlyForItsOwnUnlockKey(string key, string value, int opened)
    {
        PlayerPrefs.SetString(key, value);
        Host.Start(3);
        Do("wait 0.1");
        for (int i = 0; i < 9; i++) Assert.Equal(i != opened, Shown("Lock" + (i + 2)));
        Assert.Equal("defaultBanner MediumRectangle BOTTOM_RIGHT", Admob.Instance().banner);
    }

    [Fact]
    public void NoBannerOnceAdsAreRemoved()
    {
        PlayerPrefs.SetInt("AdsRemove", 1);
        Host.Start(3);
        Do("wait 0.1");
        Assert.Null(Admob.Instance().banner);
    }

    [Fact]
    public void PickingALevelStoresItAndGoesThroughLoadingToGameplay()
    {
        Host.Start(3);
        Do("wait 0.1", "click LevelSelecton Level 5");
        Assert.Equal(5, PlayerPrefs.GetInt("Level"));
        Assert.Null(Admob.Instance().banner);
        // Scene 0 comes first, and scene 4 is loaded once 3.1 seconds have passed.
        Assert.Equal(0, Engine.scene);
        Do("wait 3.1");
        Assert.Equal(4, Engine.scene);
    }

    [Fact]
    public void EscapeGoesBackToVehicleSelection()
    {
        Host.Start(3);
        Engine.Key(KeyCode.Escape, 2);
        Assert.Equal("Rikhshaw Selection", Engine.sceneName);
    }
}
