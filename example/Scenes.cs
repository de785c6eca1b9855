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
        ("Rikhshaw Selection", () => { }),
        ("Level Selection", () => { }),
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
}
