/*
 * Runs the main menu screen. Start may show a medium-rectangle banner, and the public button
 * handlers switch between the menu, settings and quit panels. Other handlers pause or resume all
 * audio, open store or policy pages, and load the selection scene.
 */
using UnityEngine;
using admob;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour {
	public GameObject Quit_panal, Setting_Panal , Sound_on, Sound_off,  Main_menue_panal;


	public MainMenu(){

	}


	// Use this for initialization
	void Start () {


		// PlayerPrefs.GetInt returns 0 for a missing key, so the banner appears only once
		// "quality" has been stored as 1 and "AdsRemove" is not 1.
		if (PlayerPrefs.GetInt ("AdsRemove") != 1 && PlayerPrefs.GetInt ("quality") == 1) {
			// BANNER ADS Create a medium rectangle banner at the bottom left of the screen.
			Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.BOTTOM_LEFT, 0, "defaultBanner");

		}

	
	}
	
	// Update is called once per frame
	void Update () {

		// GetKey stays true on every frame the key is held, so the quit panel is simply
		// re-activated each of those frames.
		if(Input.GetKey(KeyCode.Escape)){
			Quit_p ();
		}
			

	}

	public void Play(){

		// Destroying Banner ads
		Admob.Instance().removeBanner("defaultBanner");


		SceneManager.LoadScene ("Rikhshaw Selection");

	}

	public void MoreGames(){
		Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000&hl=en");

	}


	public void Rateus(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.tuktuk.simulator.city.apps");
	}

	public void Privacy_Policy(){
		Application.OpenURL ("https://privacy.example/privacy-policy/");
	}

	public void SettingClick(){
	
		Setting_Panal.SetActive (true);
		Main_menue_panal.SetActive (false);
	}


	public void OK (){
	
		Setting_Panal.SetActive (false);
		Main_menue_panal.SetActive (true);
	}


	public void SoundOn (){

		Sound_on.SetActive (true);
		Sound_off.SetActive (false);
		// AudioListener.pause affects all audio in the game. The choice is not written to
		// PlayerPrefs.
		AudioListener.pause = false;
	
	}

	public void SoundOff (){
		Sound_on.SetActive (false);
		Sound_off.SetActive (true);
		AudioListener.pause = true;

	}

	public void Quit_p(){
	
		Quit_panal.SetActive (true);
	}

	public void yes_quit(){
	
		Application.Quit ();
	}

	public void no_quit(){
		Quit_panal.SetActive (false);
	
	}



}
