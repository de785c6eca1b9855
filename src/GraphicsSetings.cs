/*
 * Recommends a graphics tier from the device's graphics and system memory and lets the player
 * apply low, medium or high quality. Start hides the three indicator buttons, sets them white and
 * marks the recommended one red. Each quality method applies a level and leaves only its own
 * button active and green.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GraphicsSetings : MonoBehaviour
{
    public Text RecomendedSettings;
    public GameObject LButton, MButton, HButton;
    void Start()
    {
        LButton.SetActive(false);
        MButton.SetActive(false);
        HButton.SetActive(false);

        LButton.GetComponent<Image>().color = Color.white;
        MButton.GetComponent<Image>().color = Color.white;
        HButton.GetComponent<Image>().color = Color.white;
              // && binds tighter than ||, so each tier test is an either-or over the two memory
              // sizes, and the lowest matching tier wins. With 4096 MB of graphics memory and 1024
              // MB of system memory, the text still reads LOW.
              if (SystemInfo.graphicsMemorySize >= 0 && SystemInfo.graphicsMemorySize <= 256 || SystemInfo.systemMemorySize >= 0 && SystemInfo.systemMemorySize <= 1024)
        {
            RecomendedSettings.text = string.Format("LOW ");
            LButton.GetComponent<Image>().color = Color.red;
            
        }
        else if (SystemInfo.graphicsMemorySize > 256 && SystemInfo.graphicsMemorySize <= 512 || SystemInfo.systemMemorySize > 1024 && SystemInfo.systemMemorySize <= 2048)
        {
            RecomendedSettings.text = string.Format("MEDIUM ");
            MButton.GetComponent<Image>().color = Color.red;
        }
        else if (SystemInfo.graphicsMemorySize > 512 || SystemInfo.systemMemorySize > 2048)
        {
            RecomendedSettings.text = string.Format("HIGH");
            HButton.GetComponent<Image>().color = Color.red;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Applies index 0 of the project's quality list; MedQuality and HighQuality use indices 3 and
    /// 5 the same way.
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
}
