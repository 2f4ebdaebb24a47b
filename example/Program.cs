// The start: plays the engine's part for one level of SHOOT'n'SCROLL 3D with the game's own
// scripts, and prints what happens. Usage: dotnet run --project example -- <level 1-10> [frames]
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// Bad or missing arguments end the run with exit code 2 before anything is built; levels outside 1
// to 10 are refused here.
if (args.Length < 1 || !int.TryParse(args[0], out int level) || level < 1 || level > 10)
{
    Console.WriteLine("usage: dotnet run --project example -- <level 1-10> [frames, default 2000]");
    return 2;
}
// A second argument that is missing or not an integer gives 2000 frames; zero or a negative count
// runs no frames at all.
int frames = args.Length > 1 && int.TryParse(args[1], out int f) ? f : 2000;

Engine.Reset();
// what the menus would have saved: difficulty, helicopter, sound
PlayerPrefs.SetString("game_mode", "1");
PlayerPrefs.SetString("current_helic", "0");
PlayerPrefs.SetString("music_enabled", "1");
PlayerPrefs.SetString("sound_enabled", "1");
PlayerPrefs.SetString("sens_value", "0.6");
PlayerPrefs.SetString("level_clear", "0");
string scene = "scene" + level;
// The loop below keeps running only while this name stays unchanged, so it stops as soon as a
// script asks the engine for another scene.
Application.loadedLevelName = scene;
var controller = Level.Build(level).GetComponent("enemy_controller" + level + "_script");
string[] tags = { "f16", "f111", "mig29", "mig29_2", "ling", "bronco", "stealth", "kosmo", "boss1", "boss2", "boss3", "boss4", "boss5" };
int shotDown = 0;
bool completed = false, dead = false;

for (int frame = 1; frame <= frames && Application.loadedLevelName == scene; frame++)
{
    // a finger held on the joystick, sliding from side to side
    Engine.Touch(200 + 60 * (float)Math.Sin(frame / 40.0), 200, frame == 1 ? TouchPhase.Began : TouchPhase.Moved);
    // Enemies are gathered before the step so that those removed during it can still be read
    // afterwards.
    var enemies = tags.SelectMany(GameObject.FindGameObjectsWithTag).Select(e => e.GetComponent(e.tag + "_script")).Where(s => s != null).ToList();
    Engine.Step();
    // An enemy counts as shot down only when, after the step, it compares equal to null and its hp
    // field is zero or less. One removed with hp left, such as a plane leaving the screen, is not
    // counted.
    shotDown += enemies.Count(e => e == null && Convert.ToSingle(e.GetType().GetField("hp").GetValue(e)) <= 0);
    var gg = GameObject.Find("gg")?.GetComponent<gg_script>();
    completed |= GameObject.Find("mission_complete(Clone)") != null;
    dead |= gg != null && gg.dead == 1;
    // The status line is printed every 100 frames, and only while the player's "gg" object exists.
    if (frame % 100 == 0 && gg != null)
    {
        var counts = tags.Select(t => (t, n: GameObject.FindGameObjectsWithTag(t).Length)).Where(c => c.n > 0);
        Console.WriteLine($"frame {frame,5}  step {controller.GetType().GetField("step").GetValue(controller),5}  gg {gg.transform.position}  hp {gg.hp,3:F0}  lives {gg.life_level}"
            + $"  money {gg.money,5}  bombs {gg.bomb_level}  shot down {shotDown,3}  enemies: {string.Join(" ", counts.Select(c => c.t + "=" + c.n))}");
    }
}
Console.WriteLine(dead ? "game over" : completed ? "mission complete" : "level still going");
Console.WriteLine("scene asked for: " + Application.loadedLevelName + (Engine.Errors > 0 ? $"  ({Engine.Errors} script errors)" : ""));
// The exit code is 1 when any script raised an error, otherwise 0.
return Engine.Errors > 0 ? 1 : 0;
