// Test host: plays Unity's part for the tests, as the example does, and taps where a script
// draws its button.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Engine, PlayerPrefs and AdmobAd.Calls are static and shared, so tests run one at a time, and
/// each one starts from Scene or Engine.Reset.
/// </summary>
static class Host
{
    /// <summary>A fresh start of the program in a scene, with the settings the menus leave.</summary>
    public static void Scene(string name, string gameMode = "1")
    {
        Engine.Reset();
        // Tests check AdmobAd.Calls with Contains, so calls left over from an earlier test would
        // pass those checks wrongly.
        AdmobAd.Calls.Clear();
        Application.loadedLevelName = name;
        PlayerPrefs.SetString("music_enabled", "1");
        PlayerPrefs.SetString("sound_enabled", "1");
        PlayerPrefs.SetString("sens_value", "0.6");
        PlayerPrefs.SetString("level_clear", "0");
        PlayerPrefs.SetString("last_completed", "0");
        PlayerPrefs.SetString("game_mode", gameMode);
        PlayerPrefs.SetString("current_helic", "0");
        PlayerPrefs.SetString("inapp_enabled", "0");
        global::Level.MakePrefabs();
    }

    /// <summary>Level n made as the example makes it, and gg created.</summary>
    public static gg_script Level(int n, string gameMode = "1")
    {
        Scene("scene" + n, gameMode);
        global::Level.Build(n);
        // Two frames let the level create gg before it is looked up by name. Find returns null if
        // it is not there yet.
        Engine.Step(2);
        return GameObject.Find("gg").GetComponent<gg_script>();
    }

    public static T Make<T>(string name = null) where T : MonoBehaviour =>
        (T)global::Level.Make(name ?? typeof(T).Name, typeof(T)).GetComponent(typeof(T));

    public static FieldInfo Field(object o, string name) => o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

    /// <summary>The middle of where a script takes touches: its mask, else the button it draws (y from the top).</summary>
    public static Vector2 Middle(object script)
    {
        string m = Field(script, "mask_x") != null ? "mask_" : "";
        // Both branches give the same prefix for every field: "mask_" when the script has mask_x,
        // none otherwise. For mask_x 100 and mask_width 50, the middle x is 125. Convert.ToSingle
        // reads int and float fields alike.
        float F(string name) => Convert.ToSingle(Field(script, (name == "x" || name == "y" ? m : m == "" ? "" : "mask_") + name).GetValue(script));
        return new Vector2(F("x") + F("width") / 2, F("y") + F("height") / 2);
    }

    /// <summary>A finger put down and lifted at a point of the screen (y from the top, as the scripts draw).</summary>
    public static void Tap(Vector2 at, int fingerId = 0)
    {
        // Touches take y from the bottom of the screen. On a 480-high screen, a point 100 from the
        // top is touched at 380.
        Engine.Touch(at.x, Screen.height - at.y, TouchPhase.Began, fingerId);
        // Each phase gets its own frame, so the script sees Began and Ended separately.
        Engine.Step();
        Engine.Touch(at.x, Screen.height - at.y, TouchPhase.Ended, fingerId);
        Engine.Step();
    }

    public static void Tap(object script) => Tap(Middle(script));

    /// <summary>A finger sliding across the screen from one x to another, at a height from the top, over some frames.</summary>
    public static void Swipe(float fromX, float toX, float yTop, int frames = 1)
    {
        Engine.Touch(fromX, Screen.height - yTop, TouchPhase.Began);
        Engine.Step();
        for (int i = 1; i <= frames; i++)
        {
            // Frame i is at i/frames of the way. From 600 to 560 over 8 frames, that is 5 px a
            // frame, and the last Moved lands exactly on toX.
            Engine.Touch(fromX + (toX - fromX) * i / frames, Screen.height - yTop, TouchPhase.Moved);
            Engine.Step();
        }
        Engine.Touch(toX, Screen.height - yTop, TouchPhase.Ended);
        Engine.Step();
    }

    /// <summary>
    /// Matches the texture object itself. The overload below matches by name, for textures no
    /// script exposes.
    /// </summary>
    public static bool Drew(Texture image) => Engine.Drawn.Any(d => d.image == image);
    public static bool Drew(string textureName) => Engine.Drawn.Any(d => d.image != null && d.image.name == textureName);
}
