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
        ("Gameplay", () => { }),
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

    static GameObject Button(string name, GameObject parent, bool active = true) => Add<Image>(name, parent, active).gameObject;

    static GameObject Label(string name, string text, GameObject parent = null, bool active = true)
    {
        Text label = Add<Text>(name, parent, active);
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
}
