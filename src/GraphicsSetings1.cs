/*
 * Quality picker with a start panel that is shown until the player closes it once. close stores
 * the "quality" preference as 1, which hides Start_PAnal in Awake and on every Update. Start only
 * writes the recommended tier text and does not colour a button. Each quality method applies a
 * level and leaves only its own indicator active and green.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GraphicsSetings1 : MonoBehaviour
{
    public Text RecomendedSettings;
    public GameObject LButton, MButton, HButton, Start_PAnal,Msg;
    void Awake()
    {
        // Hides the panel before the first frame when the player has closed it in an earlier
        // session.
        if (PlayerPrefs.GetInt("quality") == 1)
        {
            Start_PAnal.SetActive(false);
        }
    }

    void Start()
    {
       
        LButton.SetActive(false);
        MButton.SetActive(false);
        HButton.SetActive(false);

        LButton.GetComponent<Image>().color = Color.white;
        MButton.GetComponent<Image>().color = Color.white;
        HButton.GetComponent<Image>().color = Color.white;
        // Same either-or tests as GraphicsSetings: LOW is checked first and matches when either
        // memory size is at or below its low bound.
        if (SystemInfo.graphicsMemorySize >= 0 && SystemInfo.graphicsMemorySize <= 256 || SystemInfo.systemMemorySize >= 0 && SystemInfo.systemMemorySize <= 1024)
        {
            RecomendedSettings.text = string.Format("LOW ");
           
        }
        else if (SystemInfo.graphicsMemorySize > 256 && SystemInfo.graphicsMemorySize <= 512 || SystemInfo.systemMemorySize > 1024 && SystemInfo.systemMemorySize <= 2048)
        {
            RecomendedSettings.text = string.Format("MEDIUM ");
          
        }
        else if (SystemInfo.graphicsMemorySize > 512 || SystemInfo.systemMemorySize > 2048)
        {
            RecomendedSettings.text = string.Format("HIGH");
            
        }
        
    }

    // Update is called once per frame
    void Update()
    {
        if (PlayerPrefs.GetInt("quality") == 1)
        {
            Start_PAnal.SetActive(false);

        }
        Debug.Log(PlayerPrefs.GetInt("quality"));
    }

   
    /// <summary>
    /// Index 0 of the project's quality list; MedQuality and HighQuality use 3 and 5.
    /// </summary>
    public void LowQuality()
    {
        QualitySettings.SetQualityLevel(0);
        LButton.GetComponent<Image>().color = Color.green;
        MButton.GetComponent<Image>().color = Color.white;
        HButton.GetComponent<Image>().color = Color.white;
        LButton.SetActive(true);
        MButton.SetActive(false);
        HButton.SetActive(false);
    }
    public void MedQuality()
    {
        QualitySettings.SetQualityLevel(3);
        LButton.GetComponent<Image>().color = Color.white;
        MButton.GetComponent<Image>().color = Color.green;
        HButton.GetComponent<Image>().color = Color.white;
        MButton.SetActive(true);
        LButton.SetActive(false);
        HButton.SetActive(false);
    }
    public void HighQuality()
    {
        QualitySettings.SetQualityLevel(5);
        LButton.GetComponent<Image>().color = Color.white;
        MButton.GetComponent<Image>().color = Color.white;
        HButton.GetComponent<Image>().color = Color.green;
        HButton.SetActive(true);
        MButton.SetActive(false);
        LButton.SetActive(false);
    }
    /// <summary>
    /// Hides the start panel, shows Msg for two seconds and stores "quality" as 1 so later loads
    /// skip the panel.
    /// </summary>
    public void  close()
    {
         Start_PAnal.SetActive(false);
        Msg.SetActive(true);
        StartCoroutine(MSGBOX());
        PlayerPrefs.SetInt("quality", 1);
    }

    IEnumerator MSGBOX()
    {
        // WaitForSeconds counts scaled time, so at a timeScale of 0 the message stays up until
        // time runs again.
        yield return new WaitForSeconds(2.0f);
        Msg.SetActive(false);
    }
}
