/*
 * Level selection screen. It shows a banner, reads the unlock strings that GameManager writes on
 * completion to hide lock buttons, and starts a level by storing its number and going through the
 * Loading scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;



public class LevelSelecton : MonoBehaviour
{
   
    /// <summary>
    /// lock_buttons[i] is hidden once its key holds the string i, so the array needs at least nine
    /// entries.
    /// </summary>
    public GameObject[] lock_buttons;
   
    // Use this for initialization
    void Start()
    {
        if (PlayerPrefs.GetInt("AdsRemove") != 1)
        {
           admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");
        }

    }

    

    // Update is called once per frame
    void Update()
    {
        // GetKey is true on every frame Escape is held, and each true frame calls ON_Back_button.
        if (Input.GetKey (KeyCode.Escape)) {

			ON_Back_button();

		}
        // Checked every frame. A missing key returns the default string and does not match, so a
        // lock stays up until GameManager writes its key.
        if(PlayerPrefs.GetString("Unlock").Equals("0"))
        {
            lock_buttons[0].SetActive(false);
        }
        if (PlayerPrefs.GetString("Unlock1").Equals("1"))
        {
            lock_buttons[1].SetActive(false);
        }
        if (PlayerPrefs.GetString("Unlock2").Equals("2"))
        {
            lock_buttons[2].SetActive(false);
        }
        if (PlayerPrefs.GetString("Unlock3").Equals("3"))
        {
            lock_buttons[3].SetActive(false);
        }
        if (PlayerPrefs.GetString("Unlock4").Equals("4"))
        {
            lock_buttons[4].SetActive(false);
        }
        if (PlayerPrefs.GetString("Unlock5").Equals("5"))
        {
            lock_buttons[5].SetActive(false);
        }
        if (PlayerPrefs.GetString("Unlock6").Equals("6"))
        {
            lock_buttons[6].SetActive(false);
        }
        if (PlayerPrefs.GetString("Unlock7").Equals("7"))
        {
            lock_buttons[7].SetActive(false);
        }
        if (PlayerPrefs.GetString("Unlock8").Equals("8"))
        {
            lock_buttons[8].SetActive(false);
        }


    }


	 /// <summary>
	 /// level is the 1-based level number GameManager.Awake maps to Levels[level-1].
	 /// </summary>
	 public void Level (int level )
   {
       
        PlayerPrefs.SetInt("Level",level);
        admob.Admob.Instance().removeBanner("defaultBanner");

        // Loading.leveltoload set to 4 is the build index that Loading loads after its timer.
        // LoadScene only takes effect next frame, so setting it after the call still lands first.
        SceneManager.LoadScene("Loading");
        Loading.leveltoload = 4;

    }
	public void ON_Back_button ()
	{
        SceneManager.LoadScene("Rikhshaw Selection");
        admob.Admob.Instance().removeBanner("defaultBanner");

    }









}
