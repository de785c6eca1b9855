// The build's scenes, made in code: only the objects the scripts look up (by name, tag or type) or
// that their public fields need, named and tagged as the scripts look them up. There is no art.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public static readonly (string name, Action build)[] List =
    {
        ("Loading", Loading),
        ("Main Menu", MenuScene),
        ("Rikhshaw Selection", SelectionScene),
        ("Level Selection", LevelScene),
        ("Gameplay", GameplayScene),
    };

    static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = "Untagged")
    {
        GameObject go = new GameObject(name) { tag = tag };
        go.transform.parent = parent?.transform;
        go.SetActive(active);
        return go;
    }

    static T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component, new() =>
        Obj(name, parent, active).AddComponent<T>();

    static GameObject Place(string name, GameObject parent, float x, float y, float z, string tag = "Untagged")
    {
        GameObject go = Obj(name, parent, tag: tag);
        go.transform.position = new Vector3(x, y, z);
        return go;
    }

    static GameObject Walker<T>(string name, GameObject parent, float x, float z, string tag = "Untagged") where T : Component, new()
    {
        GameObject walker = Place(name, parent, x, 0f, z, tag);
        walker.AddComponent<T>();
        walker.AddComponent<Animator>();
        return walker;
    }

    static GameObject Button(string name, GameObject parent, bool active = true) => Add<Image>(name, parent, active).gameObject;

    static GameObject Label(string name, string text, GameObject parent)
    {
        Text label = Add<Text>(name, parent);
        label.text = text;
        return label.gameObject;
    }

    static void Loading()
    {
        Add<Loading>("Loading");
    }

    static void MenuScene()
    {
        Add<music>("music");
        MainMenu menu = Add<MainMenu>("MainMenu");
        menu.Main_menue_panal = Obj("Main_menue_panal");
        menu.Sound_on = Button("Sound_on", menu.Main_menue_panal);
        menu.Sound_off = Button("Sound_off", menu.Main_menue_panal, false);
        menu.Quit_panal = Obj("Quit_panal", active: false);
        menu.Setting_Panal = Obj("Setting_Panal", active: false);

        GraphicsSetings settings = menu.Setting_Panal.AddComponent<GraphicsSetings>();
        settings.RecomendedSettings = Add<Text>("RecomendedSettings", menu.Setting_Panal);
        settings.LButton = Button("LButton", menu.Setting_Panal);
        settings.MButton = Button("MButton", menu.Setting_Panal);
        settings.HButton = Button("HButton", menu.Setting_Panal);

        GraphicsSetings1 firstRun = Add<GraphicsSetings1>("FirstRun");
        firstRun.Start_PAnal = Obj("Start_PAnal", firstRun.gameObject);
        firstRun.RecomendedSettings = Add<Text>("RecomendedSettings", firstRun.Start_PAnal);
        firstRun.LButton = Button("LButton", firstRun.Start_PAnal);
        firstRun.MButton = Button("MButton", firstRun.Start_PAnal);
        firstRun.HButton = Button("HButton", firstRun.Start_PAnal);
        firstRun.Msg = Obj("Msg", firstRun.gameObject, false);

        RemoveAds shop = Add<RemoveAds>("RemoveAds");
        GameObject shopPanel = shop.gameObject;
        shop.remove_ads_button = Button("remove_ads_button", shopPanel);
        shop._Ad_Cash_button = Button("_Ad_Cash_button", shopPanel);
        shop.blur_image = Button("blur_image", shopPanel, false);
        shop.removeWtihCoins = Obj("removeWtihCoins", shopPanel, false);
        shop.removeadButton = Button("removeadButton", shop.removeWtihCoins);
        shop.yesButton = Button("yesButton", shop.removeWtihCoins);
        shop.NoButton = Button("NoButton", shop.removeWtihCoins);
        shop.NotEnoughcash = Obj("NotEnoughcash", shopPanel, false);
        shop.removed_Ads_panal = Obj("removed_Ads_panal", shopPanel, false);
        shop.adcashpanal = Obj("adcashpanal", shopPanel, false);
        shop.realcashPanal = Obj("realcashPanal", shopPanel, false);
        shop.NO_Ads = Obj("NO_Ads", shopPanel, false);
    }

    static void SelectionScene()
    {
        // The camera legs start at the first vehicle; each vehicle stands near its leg's end.
        Vector3 start = new Vector3(217.9f, 155.6531f, 760f);
        Vector3[] parked = { new Vector3(213f, 153f, 766f), new Vector3(177f, 153f, 766f), new Vector3(188f, 153f, 742f), new Vector3(210f, 153f, 742f) };
        ChairSelection chairs = Add<ChairSelection>("Camera");
        chairs.transform.position = start;
        chairs.PlayerBikes = new GameObject[4];
        chairs.BikePrice = new GameObject[4];
        chairs.PurchaseButton = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            chairs.PlayerBikes[i] = Obj("Rikhshaw" + (i + 1));
            chairs.PlayerBikes[i].transform.position = parked[i];
            chairs.BikePrice[i] = Obj("BikePrice" + i, active: i == 0);
            chairs.PurchaseButton[i] = Button("PurchaseButton" + i, null, i == 0);
        }
        chairs.PurchaseLockedBike01 = Button("PurchaseLockedBike01", chairs.BikePrice[1]);
        chairs.PurchaseLockedBike02 = Button("PurchaseLockedBike02", chairs.BikePrice[2]);
        chairs.PurchaseLockedBike03 = Button("PurchaseLockedBike03", chairs.BikePrice[3]);
        chairs.Bike02PriceText = Label("Bike02PriceText", "1000", chairs.BikePrice[1]);
        chairs.Bike03PriceText = Label("Bike03PriceText", "2000", chairs.BikePrice[2]);
        chairs.Bike04PriceText = Label("Bike04PriceText", "3000", chairs.BikePrice[3]);
        chairs.NextBikeButton = Button("NextBikeButton", null);
        chairs.PreviousBikebutton = Button("PreviousBikebutton", null, false);
        chairs.NotEnoughtMoneyText = Obj("NotEnoughtMoneyText", active: false);
        chairs.CashText = Add<Text>("CashText");

        Add<CamAnimation>("AnimCamera").transform.position = start;
        Add<Cameras1>("TurnCamera").transform.position = start;
    }

    static void LevelScene()
    {
        LevelSelecton levels = Add<LevelSelecton>("LevelSelecton");
        levels.lock_buttons = new GameObject[9];
        for (int i = 0; i < 9; i++) levels.lock_buttons[i] = Button("Lock" + (i + 2), null);
    }

    static void GameplayScene()
    {
        Image parking = Add<Image>("Parking");
        parking.fillAmount = 0f;
        GameObject[] vehicles = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            vehicles[i] = Obj("Rikhshaw" + (i + 1), tag: "Player");
            Rikhshaw rikhshaw = vehicles[i].AddComponent<Rikhshaw>();
            rikhshaw.Parking = parking;
            rikhshaw.Passengers = new GameObject[2];
            vehicles[i].AddComponent<Rigidbody>();
            Place("Coaster1Target", vehicles[i], 0.5f, 1f, 0f);
            Place("Coaster3Target", vehicles[i], -0.5f, 1f, 0f);
        }
        vehicles[0].AddComponent<Rikhshaw_1>();
        vehicles[1].AddComponent<Rikhshaw_2>();
        vehicles[2].AddComponent<Rikhshaw_3>();
        vehicles[3].AddComponent<Rikhshaw_4>();
        for (int i = 1; i <= 4; i++) Obj("Cam" + i, tag: "Cam" + i);
        Obj("Light", tag: "Light");

        GameObject select = Obj("Select_Controls"), complete = Obj("CompletePanal", active: false);
        GameObject[] levels = new GameObject[10];
        for (int i = 0; i < 10; i++)
        {
            GameObject level = levels[i] = Obj("Level" + (i + 1), active: false);
            Arrow arrow = Add<Arrow>("Arrow", level);
            arrow.Checkpoints = new[]
            {
                Place("Pick", level, 0f, 0f, 10f, "Pick"), Place("DropOff", level, 10f, 0f, 10f, "Drop"), Place("Park", level, -10f, 0f, 10f, "Park")
            };
            Place("Fail", level, 10f, 0f, 0f, "Fail");
            Walker<MoveTowardsCoaster1>("Passenger", level, 3f, 0f, "Passanger");
            Walker<MoveTowardsCoaster3>("Passenger1", level, -3f, 0f, "Passanger1");
            Place("Drop", level, 2f, 0f, 3f);
            Place("Drop1", level, -2f, 0f, 3f);
            Place("BusStop", level, 0f, 0f, 3f, "BusStop");
        }
        // Level 7's coaster: riders walk to their seats on the carts; Cart2 leads to the stop.
        GameObject coaster = levels[6];
        GameObject cart2 = Place("Cart2", coaster, 20f, 0f, 0f, "Cart2"), cart3 = Place("Cart3", coaster, 20f, 0f, 4f, "Cart3"), cart4 = Place("Cart4", coaster, 20f, 0f, 8f, "Cart4");
        cart2.AddComponent<CarEnd>().LevelCompletePanel = complete;
        Place("Coaster2Target", cart2, 20f, 1f, 0f);
        Place("Coaster5Target ", cart2, 20f, 1f, 1f);
        Place("Coaster6Target", cart3, 20f, 1f, 4f);
        Place("Coaster4Target", cart4, 20f, 1f, 8f);
        Walker<MoveTowardsCoaster2>("Rider2", coaster, 17f, 0f);
        Walker<MoveTowardsCoaster5>("Rider5", coaster, 17f, 1f);
        Walker<MoveTowardsCoaster6>("Rider6", coaster, 17f, 4f);
        Walker<MoveTowardsCoaster4>("Rider4", coaster, 17f, 8f);
        Place("CoasterStop", coaster, 60f, 0f, 0f, "CoasterStop");

        TOD_Sky sky = Add<TOD_Sky>("Sky");
        sky.gameObject.AddComponent<TOD_Animation>();
        sky.Components.BillboardTransform = Add<TOD_Billboard>("Billboard", sky.gameObject).transform;
        Add<Rock>("Rock");

        // Created after the vehicles, so its Start, which freezes time, runs after theirs.
        GameManager manager = Add<GameManager>("GameManager");
        manager.Select_Controls = select;
        manager.Light_ON = Button("Light_ON", null, false);
        manager.Light_OFF = Button("Light_OFF", null);
        manager.Rateus_Panal = Obj("Rateus_Panal", active: false);
        manager.healthbar = Add<Image>("Fuel");
        manager.FailPanal = Obj("FailPanal", active: false);
        manager.CompletePanal = complete;
        manager.CashText = Add<Text>("CashText", complete);
        manager.Pausepanal = Obj("Pausepanal", active: false);
        manager.Cameras = new GameObject[4];
        manager.Levels = levels;
        manager.Rikhshaws = new GameObject[4];
    }
}
