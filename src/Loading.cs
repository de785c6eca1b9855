/*
 * Holds a loading scene for a few seconds and starts ads on arrival. It then loads the build index
 * held in the static leveltoload, which other scenes set before coming here.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using StartApp;

public class Loading : MonoBehaviour
{
    /// <summary>
    /// Build index loaded when the timer ends; Main_Menue sets 1 and LevelSelecton.Level sets 4.
    /// </summary>
    public static int leveltoload = 1;

	public  float timer = 3f;//time in seconds.

	// Use this for initialization
	void Start ()
	{
        // Restores normal time, because GameManager leaves timeScale at 0 on fail, completion or
        // pause, and that would stop the timer below.
        Time.timeScale = 1;
        admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");


        Time.timeScale = 1;
        // Resets the ad rotation counter that GameManager reads, so each pass through this scene
        // restarts it at 1.
        PlayerPrefs.SetInt("adscounter", 1);
        if (PlayerPrefs.GetInt("AdsRemove") != 1)
        {
            admob.Admob.Instance().loadInterstitial();
            admob.Admob.Instance().showInterstitial();
            StartAppWrapper.showSplash();
            admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
        }
    }

	// Update is called once per frame
	void Update (){
		//run a timer.
		if (timer >= 0f) {
			// Counts down scaled time; the default 3 seconds at 60 frames per second takes about
			// 180 frames.
			timer -= Time.deltaTime;
		}
		// Once the timer reaches zero, the banner is removed and the load is requested, again on
		// each frame until the scene changes.
		if (timer <= 0f) {
            admob.Admob.Instance().removeBanner("defaultBanner");

			Application.LoadLevel (leveltoload);
		}
	}
}
