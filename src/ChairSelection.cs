/*
 * Drives a screen that shows four items in turn, lets the player buy three of them with cash
 * stored in PlayerPrefs, and loads the next scene with the chosen one. Buttons call Forward,
 * Previous, A or B to change Index and set F_out. The next Update wraps Index into 0 to 3, points
 * Target at the matching PlayerBikes entry and plays that index's camera path once. Every frame
 * also orbits around Target from input, refreshes the cash text and lock overlays, and shows or
 * hides the navigation buttons.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;
using TouchControlsKit;

public class ChairSelection : MonoBehaviour {

    public Transform Target;

    public int speed = 3;

    /// <summary>
    /// The current item, 0 to 3 after Update's wrap; A and B can leave it at 4 or -1 until the next
    /// Update.
    /// </summary>
    public int Index;

    public bool NotEnoughMoney;

    /// <summary>
    /// Set whenever Index changes so that the next Update starts exactly one camera tween and then
    /// clears it.
    /// </summary>
    public bool F_out;

    public GameObject[] PlayerBikes;


    public GameObject[] BikePrice;
    public GameObject[] PurchaseButton;

    public GameObject NextBikeButton;
    public GameObject PreviousBikebutton;

    public GameObject PurchaseLockedBike01;
    public GameObject PurchaseLockedBike02;
    public GameObject PurchaseLockedBike03;

    public GameObject NotEnoughtMoneyText;

    public GameObject Bike02PriceText;
    public GameObject Bike03PriceText;
    public GameObject Bike04PriceText;

    public Text CashText;

    /// <summary>
    /// Seconds the not-enough-money text stays visible; it is reset to 2 whenever the flag is
    /// false.
    /// </summary>
    private float timer = 2;
    // Use this for initialization
    void Start () {
	 // The message countdown uses Time.deltaTime, which is zero while timeScale is 0, so restoring
	 // the scale here lets the timer run.
	 Time.timeScale = 1;
     
    }
	
	// Update is called once per frame
	void Update () {

        if (Input.GetKeyDown(KeyCode.Escape))
        {
           Level_Back();
        }

        // Wraps Index so that stepping past either end cycles: 4 becomes 0 and -1 becomes 3.
        if (Index >= 4)
        {
            Index = 0;
        }

        else if (Index < 0)
        {
            Index = 3;
        }

        // The path played depends only on the new Index, not on the direction of travel: 1 plays
        // toRikshaw1, 2 toRikshaw2, 3 toRikshaw3 and 0 toRikshawBackto1.
        if (Index == 1)
        {
            Target = PlayerBikes[1].transform;
            if (F_out == true)
            {

                ToRikshowOne();
                F_out = false;
            }
        }

        if (Index == 2)
        {
            Target = PlayerBikes[2].transform;
            if (F_out == true)
            {
                ToRikshowTwo();
                F_out = false;
            }
        }
        if (Index == 3)
        {
            Target = PlayerBikes[3].transform;
            if (F_out == true)
            {
                ToRikshowThree();
                F_out = false;
            }
        }
        if (Index == 0)
        {
            Target = PlayerBikes[0].transform;
            if (F_out == true)
            {

                ToRikshowBacktTo1();
                F_out = false;
            }

        }
        // Faces Target, then orbits it: horizontal input turns about the world down axis and
        // vertical input about the world forward axis, each scaled by speed.
        transform.LookAt(Target.position);
      
        transform.RotateAround(Target.position, Vector3.down, InputManager.GetAxis("Touchpad", "Mouse X") * speed);
        transform.RotateAround(Target.position, Vector3.forward, InputManager.GetAxis("Touchpad", "Mouse Y") * speed);

        CashText.text = string.Format("{00}" , (PlayerPrefs.GetInt("Cash")));

        // While the flag is set the text shows and the timer falls by frame time; after about two
        // seconds the flag clears, and the next frame hides the text and restores the timer.
        if (NotEnoughMoney == true)
        {
            NotEnoughtMoneyText.SetActive(true);
            timer -= Time.deltaTime;
            if (timer <= 0)
            {
                NotEnoughMoney = false;
            }

        }

        else if (NotEnoughMoney == false)
        {
            NotEnoughtMoneyText.SetActive(false);
            timer = 2;
        }


        // A stored 1 marks a purchase, and GetInt returns 0 for an unset key, so items start
        // locked. Bike01 hides PurchaseLockedBike01 and Bike02PriceText, and the other two follow
        // the same one-step-on pattern.
        if (PlayerPrefs.GetInt("Bike01") == 1)
        {
            PurchaseLockedBike01.SetActive(false);
            Bike02PriceText.SetActive(false);
        }

        if (PlayerPrefs.GetInt("Bike02") == 1)
        {
            PurchaseLockedBike02.SetActive(false);
            Bike03PriceText.SetActive(false);
        }

        if (PlayerPrefs.GetInt("Bike03") == 1)
        {
            PurchaseLockedBike03.SetActive(false);
            Bike04PriceText.SetActive(false);
        }

        // Hides Next on the last item and Previous on the first, so these buttons keep Forward and
        // Previous within 0 to 3.
        if (Index == 3 )
        {
            NextBikeButton.SetActive(false);
        }

        else if (Index <3 )
        {
            NextBikeButton.SetActive(true);
        }

        if(Index > 0)
        {
            PreviousBikebutton.SetActive(true);
        }
        else if(Index == 0)
        {
            PreviousBikebutton.SetActive(false);
        }
	}

    /// <summary>
    /// Moves to the next item and swaps which purchase button and price object are shown: from
    /// Index 1, entry 2 is shown and entry 1 is hidden.
    /// </summary>
    public void Forward()
    {
        F_out = true;
        Index += 1;

        PurchaseButton[Index].SetActive(true);
        PurchaseButton[Index - 1].SetActive(false);
        BikePrice[Index].SetActive(true);
        BikePrice[Index - 1].SetActive(false);

    }
    /// <summary>
    /// Works like Forward in the other direction: from Index 2, entry 1 is shown and entry 2 is
    /// hidden.
    /// </summary>
    public void Previous()
    {
        F_out = true;
        Index -= 1;
        PurchaseButton[Index].SetActive(true);
        PurchaseButton[Index+1].SetActive(false);
        BikePrice[Index].SetActive(true);
        BikePrice[Index + 1].SetActive(false);
    }

    /// <summary>
    /// Each select method sets one GameManager chair flag true and the other three false, then
    /// loads the Level Selection scene.
    /// </summary>
    public void selectBike01()
    {
        SceneManager.LoadScene("Level Selection");
        GameManager.chair1 = true;
        GameManager.chair2 = false;
        GameManager.chair3 = false;
        GameManager.chair4 = false;

    }
    public void selectBike02()
    {
        GameManager.chair2 = true;
        GameManager.chair1 = false;
        GameManager.chair3 = false;
        GameManager.chair4 = false;
        SceneManager.LoadScene("Level Selection");

    }
    public void selectBike03()
    {
        GameManager.chair3 = true;
         GameManager.chair1 = false;
        GameManager.chair2 = false;
        GameManager.chair4 = false;
        SceneManager.LoadScene("Level Selection");

    }
    public void Selectbike04()
    {
        GameManager.chair4 = true;
        GameManager.chair1 = false;
        GameManager.chair2 = false;
        GameManager.chair3 = false;
        SceneManager.LoadScene("Level Selection");
    }

    /// <summary>
    /// Escape also calls this method; it stores 1 in Loading.leveltoload before loading the Loading
    /// scene.
    /// </summary>
    public void Level_Back()
    {
        Loading.leveltoload = 1;
        SceneManager.LoadScene("Loading");
    }

    /// <summary>
    /// Buys only when Cash covers the cost: with 2500 cash it spends 1000, leaving 1500, and marks
    /// Bike01 bought; otherwise it raises NotEnoughMoney to show the timed message.
    /// </summary>
    public void Bike01PurchaseButton()
    {

        if (PlayerPrefs.GetInt("Cash") >= 1000)
        {
            PlayerPrefs.SetInt("Bike01", 1);
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") - 1000);
            CashText.text = string.Format("$$: {00}" , PlayerPrefs.GetInt("Cash"));
        }

        else if (PlayerPrefs.GetInt("Cash") < 1000)
        {
            NotEnoughMoney = true;
        }
    }

    /// <summary>
    /// Works like Bike01PurchaseButton at a price of 2000; for example, 2500 cash leaves 500.
    /// </summary>
    public void Bike02PurchaseButton()
    {

        if (PlayerPrefs.GetInt("Cash") >= 2000)
        {
            PlayerPrefs.SetInt("Bike02", 1);
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") - 2000);
            CashText.text = string.Format("$$: {00}" , PlayerPrefs.GetInt("Cash"));
        }

        else if (PlayerPrefs.GetInt("Cash") < 2000)
        {
            NotEnoughMoney = true;
        }
    }

    /// <summary>
    /// Same pattern at 3000; exactly 3000 cash is enough and leaves 0.
    /// </summary>
    public void Bike03PurchaseButton()
    {

        if (PlayerPrefs.GetInt("Cash") >= 3000)
        {
            PlayerPrefs.SetInt("Bike03", 1);
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") - 3000);
            CashText.text = string.Format("$$: {00}", PlayerPrefs.GetInt("Cash"));
        }

        else if (PlayerPrefs.GetInt("Cash") < 3000)
        {
            NotEnoughMoney = true;
        }
    }

    /// <summary>
    /// Steps back without touching the purchase buttons or prices; from 0 it reaches -1, which
    /// Update wraps to 3, and that frame plays toRikshaw3.
    /// </summary>
    public void A()
    {
        F_out = true;
        Index--;

    }


    /// <summary>
    /// Steps forward like A; from 3 it reaches 4, which Update wraps to 0, and that frame plays
    /// toRikshawBackto1.
    /// </summary>
    public void B()
    {
        F_out = true;
         Index++;
    }

    private Vector3[] waypoints = new[] { new Vector3(217.9f,155.6531f,760f), new Vector3(198.5374f,155.6406f,753.8358f),
       	 new Vector3(189.5044f,155.6406f,754.9724f),  new Vector3(185.3311f,155.6406f,759.5681f),
		 new Vector3(181.9805f,153.3468f,761.4643f),  	new Vector3(181.9805f,153.3468f,761.4643f),
		 new Vector3(180.0403f,155.6523f,754.3685f),  new Vector3(187.0385f,153.6162f,747.9229f),
		 new Vector3(185.1386f,155.6523f,746.1803f),  new Vector3(196.2263f,155.6406f,740.4359f),
		 new Vector3(206.5776f,153.4912f,747.9791f),  new Vector3(217.9f,155.6531f,760f)};

    private Vector3[] toRikshaw1 = new[] { new Vector3(217.9f,155.6531f,760f), new Vector3(198.5374f,155.6406f,753.8358f),
       	 new Vector3(189.5044f,155.6406f,754.9724f),  new Vector3(185.3311f,155.6406f,759.5681f),
		 new Vector3(181.9805f,153.3468f,761.4643f)};

    private Vector3[] toRikshaw2 = new[] { new Vector3(181.9805f,153.3468f,761.4643f),  	new Vector3(180.0403f,155.6523f,754.3685f),
		 new Vector3(187.0385f,153.6162f,747.9229f)};

    private Vector3[] toRikshaw3 = new[] {new Vector3(187.0385f,153.6162f,747.9229f), new Vector3(196.2263f,155.6406f,740.4359f),
		 new Vector3(206.5776f,153.4912f,747.9791f)};

    private Vector3[] toRikshawBackto1 = new[] {new Vector3(206.5776f,153.4912f,747.9791f),new Vector3(217.9f,155.6531f,760f)};

    /// <summary>
    /// Camera paths of two seconds each with straight segments; each ends where the next begins, so
    /// stepping through 0, 1, 2, 3 and back to 0 walks a closed loop.
    /// </summary>
    public void ToRikshowOne()
    {
        this.transform.DOPath(toRikshaw1, 2, PathType.Linear, PathMode.Full3D, 10, null);
    }
    public void ToRikshowTwo()
    {
        this.transform.DOPath(toRikshaw2, 2, PathType.Linear, PathMode.Full3D, 10, null);
    }
    public void ToRikshowThree()
    {
        this.transform.DOPath(toRikshaw3, 2, PathType.Linear, PathMode.Full3D, 10, null);
    }
    public void ToRikshowBacktTo1()
    {
        this.transform.DOPath(toRikshawBackto1, 2, PathType.Linear, PathMode.Full3D, 10, null);
    }

}
