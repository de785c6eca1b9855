/*
 * When this object enters a trigger tagged CoasterStop, it shows the level-complete panel, freezes
 * the game and moves a saved level of 7 up to 8.
 */
using UnityEngine;

public class CarEnd : MonoBehaviour {
    public GameObject LevelCompletePanel;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	  
	
	}
    void UnlockLevels()
    {

        if (PlayerPrefs.GetInt("Level")==7)
        {
            PlayerPrefs.SetInt("Level", 8);
            PlayerPrefs.SetString("LevelEightUnlock", "T");
        }
        
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag=="CoasterStop")
        {

            LevelCompletePanel.SetActive(true);
            // A time scale of 0 also stops anything driven by scaled delta time.
            Time.timeScale = 0;
            UnlockLevels();
        }
    }
}
