/*
 * Checks the driving scene as the player meets it. Each test calls Play to write the stored level
 * and vehicle into prefs and static flags and start scene 4. It then drives the scene through Host
 * commands (trigger enters and exits, button clicks, key presses, timed waits). Results are read
 * from which objects are active, Time.timeScale, PlayerPrefs, gauge fill amounts and the ad lines
 * written to the log. The base constructor clears this shared static state before each test, so
 * tests can run in any order, one at a time.
 */
using System.Linq;
using admob;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class GameplayTests : GameTest
{
    /// <summary>
    /// Sets exactly one of the four chair flags, so only the chosen vehicle should appear. With
    /// controls null, no control button is clicked. The scene then stays on the control-selection
    /// panel with time frozen, which the first and fuel tests depend on.
    /// </summary>
    static GameManager Play(int level = 1, int chair = 1, string controls = "Buttons")
    {
        PlayerPrefs.SetInt("Level", level);
        GameManager.chair1 = chair == 1;
        GameManager.chair2 = chair == 2;
        GameManager.chair3 = chair == 3;
        GameManager.chair4 = chair == 4;
        // Scene 4 is the gameplay scene; the Restart test expects Engine.scene to be 4 again after
        // reloading.
        Host.Start(4);
        // Lets setup run before any click, so the control buttons and the GameManager exist when
        // looked up.
        Do("wait 0.1");
        if (controls != null) Do("click GameManager " + controls);
        return Object.FindObjectOfType<GameManager>();
    }

    /// <summary>
    /// GameObject.Find returns only active objects, so this throws if the gauge is hidden.
    /// </summary>
    static float Fill(string name) => GameObject.Find(name).GetComponent<Image>().fillAmount;

    /// <summary>
    /// Counts displayed ads by their log lines, such as "Vungle: ad shown" from Vungle.playAd or
    /// "Heyzap: interstitial shown". The leading space keeps other lines out.
    /// </summary>
    static string[] AdsShown() => Debug.logged.Where(line => line.Contains(" shown")).ToArray();

    static void PickUp()
    {
        // Follows the same steps as the pick-up test: a 3 s wait before the Pick trigger, then 2 s
        // for both passengers to reach the vehicle.
        Do("wait 3", "enter Pick Rikhshaw1", "wait 2", "enter Passenger Rikhshaw1", "enter Passenger1 Rikhshaw1");
    }

    [Theory]
    [InlineData(1, 1)]
    [InlineData(2, 2)]
    [InlineData(3, 3)]
    [InlineData(4, 4)]
    [InlineData(5, 1)]
    [InlineData(6, 2)]
    [InlineData(7, 3)]
    [InlineData(8, 4)]
    [InlineData(9, 1)]
    [InlineData(10, 2)]
    public void SetUpActivatesTheStoredLevelAndChosenVehicleOnlyAndWaitsForControls(int level, int chair)
    {
        Play(level, chair, null);
        // Only the stored level's object may be active, e.g. level 4 shows Level4 and hides Level1
        // to Level10 otherwise.
        for (int i = 1; i <= 10; i++) Assert.Equal(i == level, Shown("Level" + i));
        for (int i = 1; i <= 4; i++) Assert.Equal(i == chair, Shown("Rikhshaw" + i));
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Shown("Select_Controls"));
        Assert.Equal("defaultBanner Banner TOP_CENTER", Admob.Instance().banner);
    }

    [Theory]
    [InlineData("Buttons", false)]
    [InlineData("Tild", true)]
    public void ChoosingControlsSetsSteeringAndStartsTheDrive(string controls, bool accelerometer)
    {
        // Set to true first so the assertion below proves that choosing either control clears it,
        // rather than finding it already false.
        RCC_Settings.instance.useSteeringWheelForSteering = true;
        Play(1, 1, controls);
        Assert.False(RCC_Settings.instance.useSteeringWheelForSteering);
        Assert.Equal(accelerometer, RCC_Settings.instance.useAccelerometerForSteering);
        Assert.False(Shown("Select_Controls"));
        Assert.Equal(1f, Time.timeScale);
        Assert.True(GameManager.fuel);
    }

    [Fact]
    public void CameraButtonCyclesTheFourCameras()
    {
        Play();
        // Three clicks from the starting Cam1 land on Cam4; the fourth click wraps back to Cam1.
        Do("click GameManager ON_CAM_BUTTON", "click GameManager ON_CAM_BUTTON", "click GameManager ON_CAM_BUTTON");
        Assert.Equal(new[] { false, false, false, true }, new[] { Shown("Cam1"), Shown("Cam2"), Shown("Cam3"), Shown("Cam4") });
        Do("click GameManager ON_CAM_BUTTON", "wait 0.1");
        Assert.Equal(new[] { true, false, false, false }, new[] { Shown("Cam1"), Shown("Cam2"), Shown("Cam3"), Shown("Cam4") });
    }

    [Fact]
    public void PickUpSendsThePassengersToTheVehicleWhileItIsFrozen()
    {
        Play();
        Do("wait 3", "enter Pick Rikhshaw1");
        Assert.False(Shown("Pick"));
        Assert.True(GameObject.Find("Passenger").GetComponent<Animator>().GetBool("PickPoint"));
        Do("wait 0.1");
        // Any constraint left on the Rigidbody means the vehicle is held still while passengers
        // walk to it. It returns to None once they are seated.
        Assert.NotEqual(RigidbodyConstraints.None, GameObject.Find("Rikhshaw1").GetComponent<Rigidbody>().constraints);
        Do("wait 2", "enter Passenger Rikhshaw1", "wait 0.1");
        Near(GameObject.Find("Coaster1Target").transform.position, GameObject.Find("Passenger").transform.position);
        Assert.Same(GameObject.Find("Rikhshaw1").transform, GameObject.Find("Passenger").transform.parent);
        Assert.Equal(RigidbodyConstraints.None, GameObject.Find("Rikhshaw1").GetComponent<Rigidbody>().constraints);
    }

    [Fact]
    public void DropOffSendsThemToTheBusStopTheSecondAfterOneSecond()
    {
        Play();
        PickUp();
        // Passenger1's position is recorded so the check after 0.9 s can show the second passenger
        // has not yet started walking.
        Vector3 second = GameObject.Find("Passenger1").transform.position;
        Do("enter DropOff Rikhshaw1", "wait 0.9");
        Assert.False(Shown("DropOff"));
        Near(second, GameObject.Find("Passenger1").transform.position);
        Do("wait 3");
        Near(GameObject.Find("Drop").transform.position, GameObject.Find("Passenger").transform.position);
        Near(GameObject.Find("Drop1").transform.position, GameObject.Find("Passenger1").transform.position);
        Do("enter Passenger BusStop");
        Assert.Same(GameObject.Find("BusStop").transform, GameObject.Find("Passenger").transform.parent);
        // Reaching the bus stop ends the walk and clears the shared walking flag.
        Assert.False(MoveTowardsCoaster1.walking);
    }

    [Fact]
    public void StayingInParkFillsTheGaugeAndLeavingAnyTriggerEmptiesIt()
    {
        Play();
        Do("enter Park Rikhshaw1", "wait 1");
        // One second in Park gives about 0.6, so the gauge fills in about 1/0.6 ≈ 1.67 s. That is
        // why the completion tests wait 1.7 s.
        Assert.InRange(Fill("Parking"), 0.55f, 0.65f);
        Do("exit Park Rikhshaw1");
        // Leaving the trigger resets the gauge to zero instead of pausing it, so re-entering
        // starts again from empty.
        Assert.Equal(0f, Fill("Parking"));
        Do("enter Park Rikhshaw1", "wait 1.7");
        Assert.True(Shown("CompletePanal"));
    }

    [Theory]
    [InlineData(1, "Unlock", "0", false)]
    [InlineData(2, "Unlock1", "1", false)]
    [InlineData(3, "Unlock2", "2", true)]
    [InlineData(4, "Unlock3", "3", false)]
    [InlineData(5, "Unlock4", "4", false)]
    [InlineData(6, "Unlock5", "5", true)]
    [InlineData(7, "Unlock6", "6", false)]
    [InlineData(8, "Unlock7", "7", true)]
    [InlineData(9, "Unlock8", "8", false)]
    [InlineData(10, null, null, false)]
    public void CompletingALevelFreezesPays500OnceOpensTheNextAndAsksForARating(int level, string key, string value, bool rate)
    {
        // Starting from 100, a single 500 award gives 600. The extra wait at 200 shows the award
        // is not repeated while the panel stays open.
        PlayerPrefs.SetInt("Cash", 100);
        Play(level);
        Do("enter Park Rikhshaw1", "wait 1.7");
        Assert.True(Shown("CompletePanal"));
        Assert.Equal(0f, Time.timeScale);
        Do("wait 1");
        Assert.Equal(600, PlayerPrefs.GetInt("Cash"));
        Assert.Equal("Cash Awarded :500$", GameObject.Find("CashText").GetComponent<Text>().text);
        for (int i = 0; i <= 8; i++)
        {
            // Key 0 has no digit. Level n writes "Unlock" + (n-1) with value n-1, e.g. level 3
            // writes Unlock2 = "2", and level 10 writes none.
            string unlock = i == 0 ? "Unlock" : "Unlock" + i;
            Assert.Equal(unlock == key ? value : "", PlayerPrefs.GetString(unlock));
        }
        Assert.Equal(rate, Shown("Rateus_Panal"));
        Assert.Single(AdsShown());
    }

    [Fact]
    public void NoRatingPromptOnceRated()
    {
        PlayerPrefs.SetInt("Rate", 1);
        Play(3);
        Do("enter Park Rikhshaw1", "wait 1.7");
        Assert.False(Shown("Rateus_Panal"));
    }

    [Theory]
    [InlineData(1, 2, "Vungle: ad shown")]
    [InlineData(2, 3, "Vungle: ad shown")]
    [InlineData(3, 1, "Heyzap: interstitial shown")]
    [InlineData(0, 1, "Heyzap: interstitial shown")]
    public void CompletionStepsTheAdRotation(int counter, int next, string shown)
    {
        // Every network reports ready, so only the counter decides which ad plays.
        Vungle.available = HZInterstitialAd.available = Advertisement.ready = Admob.Instance().interstitialReady = true;
        Play();
        // The counter is written after setup, so the value given is the one in effect at
        // completion. 1 and 2 step forward and show Vungle; 3 and 0 go to 1 and show Heyzap.
        PlayerPrefs.SetInt("adscounter", counter);
        Do("enter Park Rikhshaw1", "wait 1.7");
        Assert.Equal(next, PlayerPrefs.GetInt("adscounter"));
        Assert.Equal(shown, Assert.Single(AdsShown()));
    }

    [Fact]
    public void FailTriggerShowsTheFailPanelAndRestartsTheRotationWithHeyzapFirst()
    {
        Vungle.available = HZInterstitialAd.available = true;
        Play();
        // A counter of 2 would pick Vungle on completion. Failing instead resets it to 1 and shows
        // Heyzap.
        PlayerPrefs.SetInt("adscounter", 2);
        Do("enter Fail Rikhshaw1", "wait 1");
        Assert.True(Shown("FailPanal"));
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal("defaultBanner MediumRectangle BOTTOM_LEFT", Admob.Instance().banner);
        Assert.Equal(1, PlayerPrefs.GetInt("adscounter"));
        Assert.Equal("Heyzap: interstitial shown", Assert.Single(AdsShown()));
    }

    [Fact]
    public void FuelDrainsWhileDrivingNotWhileFrozenAndAnEmptyTankFails()
    {
        // Setting the flag before Play lets the fuel gauge start draining as soon as time runs.
        GameManager.fuel = true;
        Play(1, 1, null);
        Do("wait 1");
        // While the control panel is open time is frozen, so the tank stays full.
        Assert.Equal(1f, Fill("Fuel"));
        Do("click GameManager Buttons", "wait 10");
        // Ten seconds of driving leaves 0.50 to 0.53, about 0.05 per second, so a full tank lasts
        // about 20 s. The 11 s after resuming empties it.
        Assert.InRange(Fill("Fuel"), 0.5f, 0.53f);
        Do("click GameManager pause", "wait 5");
        Assert.InRange(Fill("Fuel"), 0.5f, 0.53f);
        Do("click GameManager Resume", "wait 11");
        Assert.Equal(0f, Fill("Fuel"));
        Assert.True(Shown("FailPanal"));
    }

    [Fact]
    public void EscapeAndPauseToggleThePausePanelAndResumeLetsTheNextPausePause()
    {
        Play();
        Do("key Escape");
        Assert.True(Shown("Pausepanal"));
        Assert.Equal(0f, Time.timeScale);
        Engine.Key(KeyCode.Escape, 2);
        Assert.False(Shown("Pausepanal"));
        Assert.Equal(1f, Time.timeScale);
        // Resume must reset the pause toggle, otherwise the pause click at 279 would unpause
        // instead.
        Do("click GameManager pause", "click GameManager Resume");
        Assert.False(Shown("Pausepanal"));
        Assert.Equal(1f, Time.timeScale);
        Do("click GameManager pause");
        Assert.True(Shown("Pausepanal"));
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void LightButtonsSwitchTheLight()
    {
        Play();
        Do("click GameManager LightOFF");
        // Switching off hides the light and its off button and shows the on button; LightON
        // reverses all three.
        Assert.False(Shown("Light") || Shown("Light_OFF"));
        Assert.True(Shown("Light_ON"));
        Do("click GameManager LightON");
        Assert.True(Shown("Light") && Shown("Light_OFF"));
        Assert.False(Shown("Light_ON"));
    }

    [Fact]
    public void RateUsOpensTheStorePageAndLaterJustCloses()
    {
        // Level 3 is one of the levels that offers a rating, so the panel appears. Later closes it
        // without writing Rate.
        Play(3);
        Do("enter Park Rikhshaw1", "wait 1.7", "click GameManager Later");
        Assert.False(Shown("Rateus_Panal"));
        Assert.Equal(0, PlayerPrefs.GetInt("Rate"));
        Play(3);
        Do("enter Park Rikhshaw1", "wait 1.7", "click GameManager RateUS");
        Assert.False(Shown("Rateus_Panal"));
        Assert.Equal(1, PlayerPrefs.GetInt("Rate"));
        Assert.Contains("/store/apps/details?", Application.openedURL);
    }

    [Fact]
    public void NextMainMenuAndRestartLeaveTheLevel()
    {
        GameManager first = Play();
        Do("click GameManager Restart");
        Assert.Equal(4, Engine.scene);
        Assert.NotSame(first, Object.FindObjectOfType<GameManager>());
        Do("click GameManager Next");
        Assert.Equal("Level Selection", Engine.sceneName);
        Play();
        // The loading target is set to 4 first; landing on scene 1 after the 3.1 s wait shows the
        // main-menu button sets the target itself.
        Loading.leveltoload = 4;
        Do("click GameManager Main_Menue");
        Assert.Equal(0, Engine.scene);
        Do("wait 3.1");
        Assert.Equal(1, Engine.scene);
    }

    [Fact]
    public void CoasterRidersWalkToTheirSeatsAndBoardOnlyTheirOwnCart()
    {
        Play(7);
        Do("wait 1");
        Transform rider = GameObject.Find("Rider2").transform;
        // After a second of walking the rider has moved past x = 17.5 toward its seat.
        Assert.True(rider.position.x > 17.5f);
        // Cart3 is not Rider2's cart, so the rider stays a child of Level7.
        Do("enter Rider2 Cart3", "wait 0.5");
        Assert.Same(GameObject.Find("Level7").transform, rider.parent);
        Do("enter Rider2 Cart2", "enter Rider5 Cart2", "enter Rider6 Cart3", "enter Rider4 Cart4");
        Near(GameObject.Find("Coaster2Target").transform.position, rider.position);
        Assert.Same(GameObject.Find("Cart2").transform, rider.parent);
        Assert.Same(GameObject.Find("Cart2").transform, GameObject.Find("Rider5").transform.parent);
        Assert.Same(GameObject.Find("Cart3").transform, GameObject.Find("Rider6").transform.parent);
        Assert.Same(GameObject.Find("Cart4").transform, GameObject.Find("Rider4").transform.parent);
        Vector3 seated = rider.position;
        Do("wait 1");
        // Once seated, a rider moves with its cart and no longer walks on its own.
        Near(seated, rider.position);
    }

    [Theory]
    [InlineData(7, 8, "T")]
    [InlineData(5, 5, "")]
    public void CoasterEndCompletesAndMovesProgressFromSevenToEightOnly(int stored, int after, string unlock)
    {
        Play(7);
        // The stored level is overwritten after setup so the CoasterStop trigger sees it. Only 7
        // advances, to 8 with LevelEightUnlock "T"; 5 stays unchanged.
        PlayerPrefs.SetInt("Level", stored);
        Do("enter Cart2 CoasterStop");
        Assert.True(Shown("CompletePanal"));
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(after, PlayerPrefs.GetInt("Level"));
        Assert.Equal(unlock, PlayerPrefs.GetString("LevelEightUnlock"));
    }

    [Fact]
    public void ArrowPointsAtTheCurrentCheckpointAndMovesOnWithEachTriggerUpToTheLast()
    {
        Play();
        Transform arrow = GameObject.Find("Arrow").transform;
        // The arrow starts facing +z. Each checkpoint trigger turns it toward the next: 45° right
        // after Pick, then 45° left after DropOff.
        Near(new Vector3(0, 0, 1), arrow.forward);
        Do("enter Arrow Pick", "wait 0.1");
        Near(new Vector3(0.707f, 0, 0.707f), arrow.forward);
        Do("enter Arrow DropOff", "wait 0.1");
        Near(new Vector3(-0.707f, 0, 0.707f), arrow.forward);
        // Park and Fail leave the heading unchanged, so the arrow stops at the last checkpoint.
        Do("enter Arrow Park", "enter Arrow Fail", "wait 0.1");
        Near(new Vector3(-0.707f, 0, 0.707f), arrow.forward);
    }

    [Fact]
    public void CloudsDriftWithTheWindWrappingWithinOneAndTheBillboardTurns()
    {
        Play();
        TOD_Animation sky = Object.FindObjectOfType<TOD_Animation>();
        sky.WindDegrees = 90f;
        sky.WindSpeed = 10f;
        // Wind blowing at 90° moves only x. Starting at 0.005, one second takes x below zero, and
        // it wraps to 0.99–1 while z stays near 0.5.
        sky.CloudUV = new Vector3(0.005f, 0.5f, 0.5f);
        Do("wait 1");
        Assert.InRange(sky.CloudUV.x, 0.99f, 1f);
        Assert.InRange(sky.CloudUV.z, 0.49f, 0.51f);
        // The billboard's yaw follows the cloud y value scaled to degrees, compared to two decimal
        // places.
        Assert.Equal(sky.CloudUV.y * 360f, GameObject.Find("Billboard").transform.localRotation.eulerAngles.y, 2);
        sky.transform.position = new Vector3(10000f, 0f, 0f);
        // OffsetUV follows the sky object's world position. Turning the object 90° about y moves
        // that offset from x to z.
        Near(new Vector3(1f, 0f, 0f), sky.OffsetUV);
        sky.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
        Near(new Vector3(0f, 0f, 1f), sky.OffsetUV);
    }
}
