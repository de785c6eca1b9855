/*
 * Runs one driving level and its result screens. Awake activates the level object picked by the
 * stored "Level" preference and the rickshaw picked by the static chair flags. Start freezes time
 * until Buttons or Tild starts play and turns on fuel drain. Each Update then shows the camera
 * picked by camindex, drains the fuel bar and reacts to the static Fail and Complete flags: it
 * freezes time, opens a result panel, swaps the banner and tries at most one interstitial per
 * scene load. Completing a level writes the unlock keys LevelSelecton reads, and the cash award is
 * saved a frame later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using StartApp;
using Heyzap;
using UnityEngine.Advertisements;

public class GameManager : MonoBehaviour
{
    public GameObject Select_Controls;
    public GameObject Light_ON;
    public GameObject Light_OFF;
    public GameObject Light_Object;
    public GameObject Rateus_Panal;
    public Image healthbar;
    public GameObject FailPanal;
    public GameObject CompletePanal;
    public GameObject Pausepanal;
    /// <summary>
    /// Flipped by pause and cleared by Resume; true while the pause panel is meant to be up.
    /// </summary>
    public bool isPause;
  
    public GameObject[] Cameras;
    public GameObject[] Levels;

    public GameObject[] Rikhshaws;
    /// <summary>
    /// Index of the active camera, 0 to 3; ON_CAM_BUTTON advances it and each Update applies it to
    /// Cameras.
    /// </summary>
    private int camindex;
    /// <summary>
    /// Static, so scripts without a reference to this instance can end the level. Statics outlive a
    /// scene reload, so Start clears Fail and Complete again.
    /// </summary>
    public static bool  Fail;
    public static bool Complete;
    /// <summary>
    /// While true, Update drains healthbar; Buttons and Tild set it when play starts.
    /// </summary>
    public static bool fuel;
    /// <summary>
    /// Rickshaw choice read in Awake. The first true flag in the order 1 to 4 wins. With none set,
    /// the four rickshaws keep their scene state.
    /// </summary>
    public static bool chair1, chair2, chair3, chair4;

    public Text CashText;
    public int Cash;
    /// <summary>
    /// False means Cash still has to be added to the saved "Cash" total on the next Update; the
    /// completion branch clears it right after setting Cash.
    /// </summary>
    public bool OneTimeCash=true;
    /// <summary>
    /// Set by the first interstitial attempt from Fail, Complete or pause and never cleared in this
    /// class, so a fresh instance, that is a scene load, allows one more attempt.
    /// </summary>
    private bool once;
    void Awake()
    {
        // A stored level number L from 1 to 10 activates Levels[L-1], so level 3 turns on
        // Levels[2]; any other value activates no level object.
        if(PlayerPrefs.GetInt("Level") == 1)
        {
            Levels[0].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Level") == 2)
        {
            Levels[1].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Level") == 3)
        {
            Levels[2].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Level") == 4)
        {
            Levels[3].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Level") == 5)
        {
            Levels[4].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Level") == 6)
        {
            Levels[5].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Level") == 7)
        {
            Levels[6].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Level") == 8)
        {
            Levels[7].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Level") == 9)
        {
            Levels[8].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Level") == 10)
        {
            Levels[9].SetActive(true);
        }
        // FindObjectOfType only returns active objects, so all four rickshaws must be active when
        // Awake runs; the block below then hides the ones not chosen.
        Rikhshaws[0]=FindObjectOfType<Rikhshaw_1>().gameObject;
        Rikhshaws[1] = FindObjectOfType<Rikhshaw_2>().gameObject;
        Rikhshaws[2] = FindObjectOfType<Rikhshaw_3>().gameObject;
        Rikhshaws[3] = FindObjectOfType<Rikhshaw_4>().gameObject;
        if (chair1)
        {
            Rikhshaws[0].SetActive(true);
            Rikhshaws[1].SetActive(false);
            Rikhshaws[2].SetActive(false);
            Rikhshaws[3].SetActive(false);
        }
        else if (chair2)
        {
            Rikhshaws[1].SetActive(true);
            Rikhshaws[0].SetActive(false);
            Rikhshaws[2].SetActive(false);
            Rikhshaws[3].SetActive(false);
        }
        else if (chair3)
        {
            Rikhshaws[2].SetActive(true);
            Rikhshaws[1].SetActive(false);
            Rikhshaws[0].SetActive(false);
            Rikhshaws[3].SetActive(false);
        }
        else if (chair4)
        {

            Rikhshaws[3].SetActive(true);
            Rikhshaws[1].SetActive(false);
            Rikhshaws[2].SetActive(false);
            Rikhshaws[0].SetActive(false);
        }


        // Tag lookups also skip inactive objects, so each tagged camera must be active now; Start
        // repeats these lookups before Update starts switching cameras off.
        camindex = 0;
        Cameras[0] = GameObject.FindGameObjectWithTag("Cam1");
        Cameras[1] = GameObject.FindGameObjectWithTag("Cam2");
        Cameras[2] = GameObject.FindGameObjectWithTag("Cam3");
        Cameras[3] = GameObject.FindGameObjectWithTag("Cam4");

    }
    void Start()
    {




       // Unless "AdsRemove" is 1, the "defaultBanner" is removed and shown again as a top-centre
       // standard banner, replacing whatever size an earlier scene left under that name.
       if(PlayerPrefs.GetInt("AdsRemove")!=1)
        {
            admob.Admob.Instance().removeBanner("defaultBanner");
            admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
        }
        OneTimeCash=true;
        camindex = 0;
        // Play stays frozen until Buttons or Tild runs. Update still runs at timeScale 0, but
        // deltaTime is 0, so the fuel bar does not move.
        Time.timeScale = 0;
        Fail = false;
        Complete = false;
        Cameras[0] = GameObject.FindGameObjectWithTag("Cam1");
        Cameras[1] = GameObject.FindGameObjectWithTag("Cam2");
        Cameras[2] = GameObject.FindGameObjectWithTag("Cam3");
        Cameras[3] = GameObject.FindGameObjectWithTag("Cam4");
        // Light_Object must be active here to be found; LightON and LightOFF toggle it afterwards.
        Light_Object = GameObject.FindGameObjectWithTag("Light");
    }




    // Update is called once per frame
    void Update()
    {



       
        // GetKeyDown fires once per press, so each Escape press toggles pause once.
        if (Input.GetKeyDown (KeyCode.Escape)) {

			pause();
		}


       // Runs one frame after a completion. The completion branch sets Cash to 500 and clears
       // OneTimeCash, so this adds 500 to the saved total once and sets the flag back.
       if(!OneTimeCash)
        {
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + Cash);
            OneTimeCash = true;
            Debug.Log("ik bar");
        }
        // The {00} item is format index 0, so a Cash of 500 shows as "Cash Awarded :500$".
        CashText.text = string.Format("Cash Awarded :{00}$", Cash);

        Debug.Log(GameManager.fuel);
        // Exactly one camera is active per frame. A camindex above 3 activates no camera this
        // frame and is reset to 0 for the next.
        if (camindex == 0)
        {
            Cameras[0].SetActive(true);
            Cameras[1].SetActive(false);
            Cameras[2].SetActive(false);
            Cameras[3].SetActive(false);
        }
        else if (camindex == 1)
        {
            Cameras[0].SetActive(false);
            Cameras[1].SetActive(true);
            Cameras[2].SetActive(false);
            Cameras[3].SetActive(false);
        }
        else if (camindex == 2)
        {
            Cameras[0].SetActive(false);
            Cameras[1].SetActive(false);
            Cameras[2].SetActive(true);
            Cameras[3].SetActive(false);
        }
        else if (camindex == 3)
        {
            Cameras[0].SetActive(false);
            Cameras[1].SetActive(false);
            Cameras[2].SetActive(false);
            Cameras[3].SetActive(true);
        }
        else if (camindex > 3)
        {
            camindex = 0;
        }
        // Runs every frame while Fail stays true, since this branch does not clear it; the once
        // flag limits the interstitial to a single attempt.
        if (Fail) {
			FailPanal.SetActive (true);
			Time.timeScale = 0;
            if (PlayerPrefs.GetInt("AdsRemove") != 1)
            {
                admob.Admob.Instance().removeBanner("defaultBanner");
                admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_LEFT, 0, "defaultBanner");              
            }
            // A failure resets the rotation counter to 1. It then tries the ad networks in a fixed
            // order and falls through to StartApp when none reports an ad ready.
            if (PlayerPrefs.GetInt("AdsRemove") != 1&& !once)
            {
                once = true;
                PlayerPrefs.SetInt("adscounter", 1);
                if (HZInterstitialAd.IsAvailable())
                {
                    HZInterstitialAd.show();
                }
                else if (Vungle.isAdvertAvailable("YOUR_VUNGLE_PLACEMENT_ID"))
                {
                    Vungle.playAd("YOUR_VUNGLE_PLACEMENT_ID");
                    Vungle.loadAd("YOUR_VUNGLE_PLACEMENT_ID");
                }
                else if (Advertisement.IsReady())
                {
                    Advertisement.Show();
                }
                else if (admob.Admob.Instance().isInterstitialReady())
                {
                    admob.Admob.Instance().showInterstitial();
                    admob.Admob.Instance().loadInterstitial();
                }
                else
                {
                    StartAppWrapper.showAd();
                    StartAppWrapper.loadAd();
                }

            }


        }



		if (fuel	) {
			// Drain is per second of scaled time: a full bar (1.0) empties in about 21 seconds at any
			// frame rate, and a frozen level does not drain.
			healthbar.fillAmount -= 0.048f * Time.deltaTime;
		}

		// Image.fillAmount is clamped to 0..1, so the drain stops at exactly 0 and this test
		// raises Fail from then on.
		if (healthbar.fillAmount <= 0) {

			Fail = true;

		}
       
		// Handled for a single frame, because the branch ends by clearing Complete while timeScale
		// 0 halts play.
		if (Complete ) {
            if (PlayerPrefs.GetInt("AdsRemove") != 1)
            {
                admob.Admob.Instance().removeBanner("defaultBanner");
                admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
            }
            if (PlayerPrefs.GetInt("AdsRemove") != 1 && !once)
            {
                once = true;

                // adscounter rotates which network is tried first. From 1 or 2 it counts up and
                // Vungle goes first; any other value, such as 3, resets it to 1 and Heyzap goes
                // first. Starting at 1, the first network tried runs Vungle, Vungle, Heyzap, then
                // repeats.
                if (PlayerPrefs.GetInt("adscounter") == 1 || PlayerPrefs.GetInt("adscounter") == 2)
                {
                    PlayerPrefs.SetInt("adscounter", PlayerPrefs.GetInt("adscounter") + 1);

                    if (Vungle.isAdvertAvailable("YOUR_VUNGLE_PLACEMENT_ID"))
                    {
                        Vungle.playAd("YOUR_VUNGLE_PLACEMENT_ID");
                        Vungle.loadAd("YOUR_VUNGLE_PLACEMENT_ID");
                    }
                    else if (Advertisement.IsReady())
                    {
                        Advertisement.Show();
                    }
                    else if (HZInterstitialAd.IsAvailable())
                    {
                        HZInterstitialAd.show();
                    }
                    else if (admob.Admob.Instance().isInterstitialReady())
                    {
                        admob.Admob.Instance().showInterstitial();
                        admob.Admob.Instance().loadInterstitial();
                    }
                    else
                    {
                        StartAppWrapper.showAd();
                        StartAppWrapper.loadAd();
                    }
                }
                else
                {
                    PlayerPrefs.SetInt("adscounter", 1);

                    if (HZInterstitialAd.IsAvailable())
                    {
                        HZInterstitialAd.show();
                    }
                    else if (Vungle.isAdvertAvailable("YOUR_VUNGLE_PLACEMENT_ID"))
                    {
                        Vungle.playAd("YOUR_VUNGLE_PLACEMENT_ID");
                        Vungle.loadAd("YOUR_VUNGLE_PLACEMENT_ID");
                    }
                    else if (Advertisement.IsReady())
                    {
                        Advertisement.Show();
                    }
                    else if (admob.Admob.Instance().isInterstitialReady())
                    {
                        admob.Admob.Instance().showInterstitial();
                        admob.Admob.Instance().loadInterstitial();
                    }
                    else
                    {
                        StartAppWrapper.showAd();
                        StartAppWrapper.loadAd();
                    }
                }


            }
          
         // Completing level N, for N from 1 to 9, stores the string N-1 under "Unlock" for level 1
         // or "Unlock" plus N-1 otherwise; level 4 writes "3" under "Unlock3".
         // LevelSelecton.Update then hides lock_buttons[N-1]. Level 10 writes no key.
         if (PlayerPrefs.GetInt("Level") == 1)
            {
                PlayerPrefs.SetString("Unlock", "0");
            }
         if (PlayerPrefs.GetInt("Level") == 2)
            {
                PlayerPrefs.SetString("Unlock1", "1");
               
            }
            if (PlayerPrefs.GetInt("Level") == 3)
            {
                // Levels 3, 6 and 8 open the rating panel until RateUS stores "Rate" as 1.
                if(PlayerPrefs.GetInt("Rate")!=1)
                {
                    Rateus_Panal.SetActive(true);
                }
               
                PlayerPrefs.SetString("Unlock2", "2");
            }
            if (PlayerPrefs.GetInt("Level") == 4)
            {
                PlayerPrefs.SetString("Unlock3", "3");
            }
            if (PlayerPrefs.GetInt("Level") == 5)
            {
                PlayerPrefs.SetString("Unlock4", "4");
            }
            if (PlayerPrefs.GetInt("Level") == 6)
            {
                if (PlayerPrefs.GetInt("Rate") != 1)
                {
                    Rateus_Panal.SetActive(true);
                }
                PlayerPrefs.SetString("Unlock5", "5");
            }
            if (PlayerPrefs.GetInt("Level") == 7)
            {
                PlayerPrefs.SetString("Unlock6", "6");
            }
            if (PlayerPrefs.GetInt("Level") == 8)
            {
                if (PlayerPrefs.GetInt("Rate") != 1)
                {
                    Rateus_Panal.SetActive(true);
                }
                PlayerPrefs.SetString("Unlock7", "7");
            }
            if (PlayerPrefs.GetInt("Level") == 9)
            {
                
                PlayerPrefs.SetString("Unlock8", "8");
            }









            CompletePanal.SetActive(true);
            Time.timeScale = 0;
            // Each completion awards a fixed 500; clearing OneTimeCash hands the saving to the top
            // of the next Update.
            Cash = 500;
            OneTimeCash = false;
           
			Complete = false;
		}
   



	}


	/// <summary>
	/// After the fourth camera it wraps back to camera 0.
	/// </summary>
	public void ON_CAM_BUTTON()
	{

		// The modulo keeps camindex within 0 to 3, so Update's reset branch is not reached through
		// this button.
		camindex = (camindex + 1) % 4;
   
	}

	// Level Pause Buttons


	public void pause ()
	{

		// Each call flips the state. Pausing freezes time, shows the panel and a medium-rectangle
		// banner, and may use the scene's one interstitial. Unpausing here only restarts time and
		// hides the panel, leaving the banner as it is.
		isPause = !isPause;
		if (isPause) {




			Time.timeScale = 0;
            Pausepanal.SetActive(true);
            if (PlayerPrefs.GetInt("AdsRemove") != 1)
            {
                admob.Admob.Instance().removeBanner("defaultBanner");
                admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
            }
            if (PlayerPrefs.GetInt("AdsRemove") != 1 && !once)
            {
                once = true;

                // Same rotation as the completion branch, using the same stored counter.
                if (PlayerPrefs.GetInt("adscounter") == 1 || PlayerPrefs.GetInt("adscounter") == 2)
                {
                    PlayerPrefs.SetInt("adscounter", PlayerPrefs.GetInt("adscounter") + 1);

                    if (Vungle.isAdvertAvailable("YOUR_VUNGLE_PLACEMENT_ID"))
                    {
                        Vungle.playAd("YOUR_VUNGLE_PLACEMENT_ID");
                        Vungle.loadAd("YOUR_VUNGLE_PLACEMENT_ID");
                    }
                    else if (Advertisement.IsReady())
                    {
                        Advertisement.Show();
                    }
                    else if (HZInterstitialAd.IsAvailable())
                    {
                        HZInterstitialAd.show();
                    }
                    else if (admob.Admob.Instance().isInterstitialReady())
                    {
                        admob.Admob.Instance().showInterstitial();
                        admob.Admob.Instance().loadInterstitial();
                    }
                    else
                    {
                        StartAppWrapper.showAd();
                        StartAppWrapper.loadAd();
                    }
                }
                else
                {
                    PlayerPrefs.SetInt("adscounter", 1);

                    if (HZInterstitialAd.IsAvailable())
                    {
                        HZInterstitialAd.show();
                    }
                    else if (Vungle.isAdvertAvailable("YOUR_VUNGLE_PLACEMENT_ID"))
                    {
                        Vungle.playAd("YOUR_VUNGLE_PLACEMENT_ID");
                        Vungle.loadAd("YOUR_VUNGLE_PLACEMENT_ID");
                    }
                    else if (Advertisement.IsReady())
                    {
                        Advertisement.Show();
                    }
                    else if (admob.Admob.Instance().isInterstitialReady())
                    {
                        admob.Admob.Instance().showInterstitial();
                        admob.Admob.Instance().loadInterstitial();
                    }
                    else
                    {
                        StartAppWrapper.showAd();
                        StartAppWrapper.loadAd();
                    }
                }


            }






        }
		else if(isPause==false){

			Time.timeScale = 1;
			Pausepanal.SetActive(false);

		}




	}

    /// <summary>
    /// Resume clears isPause, so the next pause call pauses again.
    /// </summary>
    public void Resume()
    {
        isPause = false;
        Time.timeScale = 1f;
        Pausepanal.SetActive(false);
       
        // Puts back a top smart banner in place of the medium rectangle that pause showed.
        if (PlayerPrefs.GetInt("AdsRemove") != 1)
        {
            admob.Admob.Instance().removeBanner("defaultBanner");
            admob.Admob.Instance().showBannerRelative(admob.AdSize.SmartBanner, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
        }
    }

	/// <summary>
	/// LoadScene takes effect on the next frame, so the banner removal after it still runs in this
	/// scene.
	/// </summary>
	public void Next()
	{
       
        SceneManager.LoadScene("Level Selection");

        admob.Admob.Instance().removeBanner("defaultBanner");

    }
	/// <summary>
	/// Loads build index 0 and sets the build index that Loading.Update loads when its timer ends;
	/// the static keeps its value across the scene change.
	/// </summary>
	public void Main_Menue()
	{
        Application.LoadLevel(0);
        Loading.leveltoload = 1;
    }


	/// <summary>
	/// Reloads the current scene by build index. The new instance's Start clears Fail and Complete
	/// and freezes time again, while the static fuel and chair flags carry over.
	/// </summary>
	public void Restart()
	{
        SceneManager.LoadScene(Application.loadedLevel);

    }

	// Level Pause Buttons END


	// Start Panal Button
	public void Buttons ()
	{
        // On-screen controls: turns off both wheel and accelerometer steering in the shared RCC
        // settings. It then starts the level by hiding the control picker, restarting time and
        // enabling fuel drain.
        RCC_Settings.instance.useSteeringWheelForSteering = false;
        RCC_Settings.instance.useAccelerometerForSteering = false;
        Select_Controls.SetActive (false);
		Time.timeScale = 1;
		fuel = true;
	}
	/// <summary>
	/// Same start as Buttons, but with accelerometer steering turned on.
	/// </summary>
	public void Tild ()
	{
		Select_Controls.SetActive (false);
        RCC_Settings.instance.useSteeringWheelForSteering = false;
        RCC_Settings.instance.useAccelerometerForSteering = true;
        Time.timeScale = 1;
        fuel = true;
	}

	//End ...


	// Light OPne //



	public void LightON ()
	{
		// Turns the light on and shows the off button in place of the on button; LightOFF does the
		// reverse.
		Light_Object.SetActive (true);
		Light_OFF.SetActive (true);
		Light_ON.SetActive (false);
	}
	public void LightOFF ()
	{
		Light_Object.SetActive (false);
		Light_OFF.SetActive (false);
		Light_ON.SetActive (true);
	}

	//Light Opne End//
    public void RateUS()
    {
        // Opens the store page, then stores "Rate" as 1 so later completions no longer open the
        // panel.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.rickshaw.simulator");
        Rateus_Panal.SetActive(false);
        PlayerPrefs.SetInt("Rate", 1);
    }
    public void Later()
    {
        // Only hides the panel; the next completion of level 3, 6 or 8 shows it again.
        Rateus_Panal.SetActive(false);
    }





}
