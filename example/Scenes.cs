// The host's part: the scenes "Start" and "Game" as the Unity editor holds them, built from the game's real classes.
// Positions and sizes follow the numbers in the scripts; sprites are named blank placeholders, as no art exists.
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;

public static partial class Scenes
{
    // Registers both scenes, the screen and the store's price list with the stand-in.
    public static void Register()
    {
        Screen.width = 1080;
        Screen.height = 1920;
        UnityPurchasing.Prices["gold_40"] = "$0.99";
        UnityPurchasing.Prices["gold_260"] = "$4.99";
        UnityPurchasing.Prices["blue_2000"] = "$0.99";
        UnityPurchasing.Prices["blue_7600"] = "$2.99";
        UnityPurchasing.Prices["gold_inf"] = "$19.99";
        UnityPurchasing.Prices["start_kit"] = "$1.99";
        Engine.Register("Start", Start);
        Engine.Register("Game", Game);
    }

    static GameObject Object(string name, float x, float y, GameObject parent = null, bool active = true)
    {
        var gameObject = new GameObject(name);
        gameObject.transform.SetParent(parent?.transform);
        gameObject.transform.position = new Vector3(x, y, 0f);
        gameObject.SetActive(active);
        return gameObject;
    }

    static T Object<T>(string name, float x, float y, GameObject parent = null, bool active = true) where T : Component, new() =>
        Object(name, x, y, parent, active).AddComponent<T>();

    // An object that shows something (TView: Image, SpriteRenderer or Text) and reacts with the script TScript.
    static TScript Button<TScript, TView>(string name, float x, float y, GameObject parent, bool active = true)
        where TScript : MonoBehaviour, new() where TView : Component, new()
    {
        var gameObject = Object(name, x, y, parent, active);
        gameObject.AddComponent<TView>();
        return gameObject.AddComponent<TScript>();
    }

    static GameObject Camera(string name)
    {
        var gameObject = Object(name, 0f, 0f);
        gameObject.transform.position = new Vector3(0f, 0f, -10f);
        gameObject.AddComponent<Camera>().orthographicSize = 9.6f;
        return gameObject;
    }

    static Sprite[] Sprites(string prefix, int count) => Sprites(Enumerable.Range(0, count).Select(i => prefix + i).ToArray());

    static Sprite[] Sprites(params string[] names) => names.Select(n => new Sprite(n)).ToArray();
}
