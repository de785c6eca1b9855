/*
 * Runs the shop panels for removing ads and earning cash, with the balance and the ad switch kept
 * in PlayerPrefs under "Cash" and "AdsRemove". The button handlers toggle panels and the blur
 * backdrop, and yes spends 1500 cash to set AdsRemove. ViewAd tries a rewarded video from Unity
 * Ads, then Heyzap, then AdMob, and adds 500 cash on a reward. When no ad can be shown, NO_Ads
 * appears for 1.5 seconds through the NOT_Availabale coroutine.
 */
using UnityEngine;
using System.Collections;
using Heyzap;
using admob;
using UnityEngine.Advertisements;
public class RemoveAds : MonoBehaviour {

	public GameObject removeWtihCoins, removeadButton, yesButton, NoButton, NotEnoughcash, adcashpanal,realcashPanal ;
	public GameObject removed_Ads_panal;
	public GameObject blur_image;
	public GameObject remove_ads_button, _Ad_Cash_button;
	/// <summary>
	/// Set once the Heyzap listener has shown an ad, so later "available" events do not show it
	/// again. Nothing in this class clears it.
	/// </summary>
	private bool heyzaponce;
	public GameObject NO_Ads;
	private bool noads;

	// Use this for initialization
	void Start () {
		
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void remove_ads(){
		removeWtihCoins.SetActive (true);
		blur_image.SetActive (true);
		_Ad_Cash_button.SetActive (false);

	}
	public void yes(){
		// Example: with 2000 cash, the purchase leaves 500 and sets AdsRemove to 1, which MainMenu
		// reads to skip its banner. With 1499 cash, the not-enough panel appears instead.
		if(PlayerPrefs.GetInt("Cash")>=1500){
			removed_Ads_panal.SetActive (true);
			PlayerPrefs.SetInt ("AdsRemove", 1);
			PlayerPrefs.SetInt ("Cash", (PlayerPrefs.GetInt ("Cash") - 1500));
			removeWtihCoins.SetActive (false);
		}else if(PlayerPrefs.GetInt("Cash")<1500){
			NotEnoughcash.SetActive (true);
			removeWtihCoins.SetActive (false);
		}
	}

	public void No() {
		removeWtihCoins.SetActive (false);
		blur_image.SetActive (false);
		_Ad_Cash_button.SetActive (true);


	}

	public void Close(){
	
		NotEnoughcash.SetActive (false);
		blur_image.SetActive (false);
		_Ad_Cash_button.SetActive (true);
	}
		

	public void ONRemoveAdButton(){
	
		removeWtihCoins.SetActive (false);

	}

	public void adcash(){
	
		adcashpanal.SetActive (true);
		blur_image.SetActive (true);
		remove_ads_button.SetActive(false);
	}

	public void watchvideo(){
	
		adcashpanal.SetActive (false);
		blur_image.SetActive (false);
		remove_ads_button.SetActive(true);
	}


	public void buyWithRealMoney(){
		
		adcashpanal.SetActive (false);
		realcashPanal.SetActive (true);
	
	}
	public void five_(){

	}
	public void thousand(){
	}
	public void fifteen_hundred(){
	}
	public void two_thousand(){
	}

	public void Close_ADcash(){
		realcashPanal.SetActive (false);
		adcashpanal.SetActive (false);
		blur_image.SetActive (false);
		remove_ads_button.SetActive(true);


	}


	public void ads_removed(){
		// Unlike yes, this path takes 1000 cash and leaves AdsRemove unchanged.
		PlayerPrefs.SetInt ("Cash",(PlayerPrefs.GetInt ("Cash") - 1000));
		removed_Ads_panal.SetActive (true);
		removeadButton.SetActive (false);
		yesButton.SetActive (true);
		NoButton.SetActive (true);
		removeWtihCoins.SetActive (false);

	}

	public void OK(){
		removed_Ads_panal.SetActive (false);
		blur_image.SetActive (false);
		_Ad_Cash_button.SetActive (true);
		NotEnoughcash.SetActive (false);
	}




	/// <summary>
	/// Result callback for Unity Ads. Only Finished pays 500 cash; Skipped pays nothing, and Failed
	/// flashes the NO_Ads panel.
	/// </summary>
	void AdCallbackhanler(ShowResult result){

		switch (result) {
		case ShowResult.Finished:
			Debug.Log ("Ad Finished. Rewarding player...");
			PlayerPrefs.SetInt ("Cash", (PlayerPrefs.GetInt ("Cash") + 500));
			break;

		case ShowResult.Skipped:
			Debug.Log ("Ad Skipped");
			break;

		case ShowResult.Failed:
			Debug.Log ("Ad failed");
			NO_Ads.SetActive (true);
			StartCoroutine (NOT_Availabale ());
			break;
		
		}

	}

	public void ViewAd(string zone){
		// The argument is overwritten, so every call uses the "rewardedVideo" placement whatever
		// the caller passes.
		zone = "rewardedVideo";
		adcashpanal.SetActive (false);

		ShowOptions option = new ShowOptions();
		option.resultCallback = AdCallbackhanler;


		if (Advertisement.IsReady (zone)) {

			Advertisement.Show (zone, option);
			
		} else if (HZIncentivizedAd.IsAvailable ()) {
			
			// This branch only registers a listener. The ad is shown when a later "available"
			// state arrives, and the reward comes with a later "incentivized_result_complete"
			// state.
			HZIncentivizedAd.AdDisplayListener listener = delegate(string state, string tag) {
				if ( state.Equals("available") && heyzaponce == false ) {
					HZIncentivizedAd.show();
					heyzaponce = true;
				}
				if (state.Equals ("fetch_failed")) {
					NO_Ads.SetActive (true);
					StartCoroutine (NOT_Availabale ());
				}
				if (state.Equals ("incentivized_result_complete")) {
					PlayerPrefs.SetInt ("Cash", (PlayerPrefs.GetInt ("Cash") + 500));				
				}
				
			};
			
			HZIncentivizedAd.setDisplayListener (listener);


		} else if (Admob.Instance ().isRewardedVideoReady ()) {
			Admob.Instance ().showRewardedVideo ();
			// Cash is added right after the show call, not in a completion event.
			PlayerPrefs.SetInt ("Cash", (PlayerPrefs.GetInt ("Cash") + 500));


		} else {
			noads = true;
			NO_Ads.SetActive (true);
			StartCoroutine (NOT_Availabale ());
		}



		// Runs after whichever branch was taken and requests a Heyzap incentivized ad.
		HZIncentivizedAd.Fetch ();

	}

	IEnumerator NOT_Availabale(){
		yield return new WaitForSeconds (1.5f);
		NO_Ads.SetActive (false);
	}	
}
