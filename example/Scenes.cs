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
        ("Main Menu", () => { }),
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

    static void Loading()
    {
        Add<Loading>("Loading");
    }
}
