// The engine's part for a level (scene1 ... scene10): makes the objects and prefabs that the
// level's scripts look up and instantiate, with the names and tags they use and blank placeholder
// art, as the scene would hold them. No game rule is written here: the scripts play the level.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Level
{
    // prefab name [tag] [scripts, when not name + "_script"]
    static readonly string[] prefabTable =
    {
        "enemy_bullet1 bullet1", "enemy_bullet2 bullet2", "booth_bullet booth_bullet",
        "exp . exp_script exp_destr", "exp_big . exp_big_script exp_destr", "exp_part . exp_part_script exp_destr", "smoke . exp_destr",
        "bullet", "triple_bullet", "bullet_opt", "rocket", "bomb1", "bomb1_part . bomb1_part", "bomb2", "bomb3",
        "f16 f16", "f16_end", "f111 f111", "f111_end", "mig29 mig29", "mig29_end", "mig29_2 mig29_2", "mig29_2_end . mig29_end_script",
        "ling ling", "ling_end", "bronco bronco", "bronco_end", "stealth stealth", "stealth_end", "kosmo kosmo",
        "tank1 tank1", "tank1_end . tank2_end_script", "tank2 tank2", "tank2_end", "tank3 tank3", "tank3_end . tank2_end_script",
        "truck truck", "truck_end . tank2_end_script", "train1 train1", "train1_end . tank2_end_script", "train2 train2", "train2_end . tank2_end_script",
        "gunsite gunsite", "booth booth", "booth_end . exp_destr", "electro electro", "electro_end . exp_destr", "zeppelin",
        "bonus_creator", "bonus_hp", "bonus_money", "bonus_bomb", "bonus_text", "bonus_ef",
        "boss1 boss1", "boss1_end", "boss2 boss2", "boss2_end", "boss3 boss3", "boss3_end", "boss4 boss4", "boss4_end",
        "boss5 boss5", "boss5_core boss5_core", "boss5_core_end", "boss5_core_end2 . boss5_core_ef_script",
        "boss5_core_end3 . boss5_core_ef_plane_script", "boss5_end",
        "mission_complete", "lev_comp_sound",
        "pause_back", "pause_continue", "pause_exit", "pause_options", "options_back", "options_sound", "options_music", "options_play", "sens_slider",
        "shop", "button_border", "button_inapp", "button_reload", "button_cannon", "button_rocket", "button_life", "button_bomb", "button_buy", "button_exit",
        "button_inapp1", "button_inapp2", "button_inapp3", "button_inapp4", "inapp_buy", "inapp_exit", "inapp_border", "inapp_back",
        "number_drawer", "text_drawer", "pointer", "helic1 . gg_script", "helic2 . gg_script", "helic3 . gg_script",
    };

    // parts a prefab holds with a script of their own: prefab, part, script
    static readonly string[] partTable = { "booth lazer booth_lazer_script", "electro el_blade_fbx electro_blade_script" };

    // a field that names another prefab (or part) than itself; "owner.field" for one script's field
    static readonly Dictionary<string, string> fieldPrefab = new Dictionary<string, string>
    {
        ["shell"] = "enemy_bullet1", ["shell1"] = "enemy_bullet1", ["shell2"] = "enemy_bullet2", ["exp1"] = "exp", ["exp2"] = "exp_big",
        ["my_exp"] = "exp_big", ["my_ef"] = "exp_part", ["gun_pref"] = "bullet", ["triple_gun_pref"] = "triple_bullet",
        ["opt_gun_pref"] = "bullet_opt", ["rocket_pref"] = "rocket", ["zeppeline"] = "zeppelin", ["text_obj"] = "text_drawer",
        ["options_slider"] = "sens_slider", ["my_text"] = "bonus_text", ["sound1"] = "lev_comp_sound", ["sound2"] = "lev_comp_sound",
        ["bonus1"] = "bonus_money", ["bonus2"] = "bonus_hp", ["bonus3"] = "bonus_bomb", ["bonus_gun"] = "bonus_creator",
        ["core"] = "boss5_core", ["boss_end"] = "boss5_end", ["my_lazer"] = "lazer", ["booth.shell"] = "booth_bullet",
        ["boss5_core.end2"] = "boss5_core_end3", ["boss5_core_end.end2"] = "boss5_core_end2",
    };

    // the boss each level's controller raises
    static readonly string[] bosses = { null, null, "boss1", null, "boss2", null, "boss3", null, "boss4", null, "boss5" };

    static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
    static readonly Assembly scripts = typeof(gg_script).Assembly;
    static string boss;

    public static GameObject Prefab(string name) => prefabs[name];

    /// <summary>Makes a scene object with its scripts, wired as the scene wires it.</summary>
    public static GameObject Make(string name, params Type[] components)
    {
        var go = Engine.Make(name, components);
        Fill(go);
        return go;
    }

    /// <summary>Makes the prefabs, then the scene objects of level n; returns the level's enemy controller.</summary>
    public static GameObject Build(int n)
    {
        MakePrefabs(n);
        var camera = Engine.Make("camera", typeof(Camera));
        camera.transform.position = new Vector3(900, 354, 0);
        camera.transform.rotation = Quaternion.Euler(60, 0, 0);
        Engine.Make("cube1").transform.position = new Vector3(700, 54, 0);
        Engine.Make("cube2").transform.position = new Vector3(1150, 54, 0);
        var scene = new List<GameObject>
        {
            Engine.Make("1gg_creater", typeof(gg_creater_script), typeof(AudioSource)), Engine.Make("joy", typeof(joy_script)),
            Engine.Make("fire_button", typeof(fire_button_script)),
            Engine.Make("button_pause", typeof(button_pause_script)), Engine.Make("screen_gui", typeof(screen_gui_script)),
            Engine.Make("pause_controller", typeof(pause_controller)), Engine.Make("blood_screen", typeof(blood_screen_script)),
            Engine.Make("fps", typeof(fps_script)), Engine.Make("debug_info", scripts.GetType("debug_info_script" + (n == 1 ? "" : n.ToString()), true)),
            Engine.Make("1enemy_controller" + n, scripts.GetType("enemy_controller" + n + "_script", true)),
        };
        foreach (var go in scene) Fill(go);
        return scene.Last();
    }

    /// <summary>Makes every prefab the scripts instantiate; "boss" is level n's.</summary>
    public static void MakePrefabs(int n = 0)
    {
        boss = bosses[n];
        prefabs.Clear();
        foreach (var line in prefabTable)
        {
            var words = line.Split(' ');
            var types = (words.Length > 2 ? words.Skip(2) : new[] { words[0] + "_script" }).Select(t => scripts.GetType(t, true));
            var go = Engine.Prefab(words[0], types.Concat(new[] { typeof(Renderer), typeof(AudioSource) }).ToArray());
            if (words.Length > 1 && words[1] != ".") go.tag = words[1];
            prefabs[words[0]] = go;
        }
        // the blade turns about its pivot: its script is on the plane under the prefab's root
        Engine.Part(prefabs["boss5_blade"] = Engine.Prefab("boss5_blade"), "boss5_blade_plane").AddComponent(typeof(boss5_blade_script));
        foreach (var words in partTable.Select(line => line.Split(' '))) Engine.Part(prefabs[words[0]], words[1]).AddComponent(scripts.GetType(words[2], true));
        foreach (var go in prefabs.Values.ToList()) Fill(go);
    }

    /// <summary>Fills every art field with a blank placeholder, every object field with its prefab or a part of its own,
    /// every string with "", as Unity's serialization gives it, and every AudioSource a clip.</summary>
    static void Fill(GameObject go)
    {
        foreach (AudioSource source in go.GetComponentsInChildren(typeof(AudioSource))) source.clip ??= new AudioClip(go.name);
        foreach (var script in go.GetComponentsInChildren(typeof(MonoBehaviour)))
            for (var t = script.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    object value = f.GetValue(script);
                    if (f.FieldType.IsArray && value is Array array)
                        for (int i = 0; i < array.Length; i++) array.SetValue(array.GetValue(i) ?? Blank(f.FieldType.GetElementType(), f.Name + i, go, script), i);
                    else if (value == null || (value is UnityEngine.Object o && o == null))
                        f.SetValue(script, f.FieldType.IsArray ? Array.CreateInstance(f.FieldType.GetElementType(), 0) : Blank(f.FieldType, f.Name, go, script));
                }
    }

    static object Blank(Type type, string field, GameObject go, Component script)
    {
        if (type == typeof(Texture2D)) return new Texture2D(field);
        if (type == typeof(AudioClip)) return new AudioClip(field);
        if (type == typeof(Material)) return new Material(Shader.Find("Diffuse")) { name = field };
        if (type == typeof(GUIStyle)) return new GUIStyle();
        if (type == typeof(string)) return "";
        if (type != typeof(GameObject)) return null;
        string own = script.GetType().Name.Replace("_script", "");
        string name = field == "boss" && boss != null ? boss
            : (field == "end" || field == "my_end") && prefabs.ContainsKey(own + "_end") ? own + "_end"
            : fieldPrefab.TryGetValue(own + "." + field, out var p) || fieldPrefab.TryGetValue(field, out p) ? p : field;
        return prefabs.TryGetValue(name, out var prefab) ? prefab
            : go.GetComponentsInChildren(typeof(Transform)).Select(t => t.gameObject).FirstOrDefault(part => part.name == name) ?? Engine.Part(go, field);
    }
}
