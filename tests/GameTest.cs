using System.Linq;
using admob;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from cleared state (prefs, the scripts' static flags, the ad stand-ins) and
/// drives the example's scenes with the host's own commands.
/// </summary>
public abstract class GameTest
{
    protected GameTest()
    {
        PlayerPrefs.DeleteAll();
        Debug.logged.Clear();
        Loading.leveltoload = 1;
        music.instance = null;
        GameManager.Fail = GameManager.Complete = GameManager.fuel = false;
        GameManager.chair1 = GameManager.chair2 = GameManager.chair3 = GameManager.chair4 = false;
        MoveTowardsCoaster1.walking = MoveTowardsCoaster3.walking = false;
        AudioListener.pause = false;
        Advertisement.ready = false;
        Advertisement.result = ShowResult.Finished;
        HZIncentivizedAd.available = HZInterstitialAd.available = Vungle.available = false;
        Admob.Instance().interstitialReady = Admob.Instance().rewardedVideoReady = false;
        Admob.Instance().banner = null;
    }

    protected static void Do(params string[] commands)
    {
        foreach (string command in commands) Assert.Null(Host.Do(command));
    }

    protected static bool Shown(string name) => GameObject.Find(name) != null;

    /// <summary>The object of that name, active or not.</summary>
    protected static GameObject Named(string name) => Engine.objects.First(o => o.name == name);

    protected static void Near(Vector3 expected, Vector3 actual) =>
        Assert.True((expected - actual).magnitude < 0.01f, $"{actual} is not {expected}");
}
