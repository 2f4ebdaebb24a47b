// A level (jobs J7 to J15, J22), set up as the example sets it up, hosted through the stand-in.
using System;
using Object = UnityEngine.Object;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
    /// <summary>
    /// Names are matched exactly and only active objects are seen. That is why the tests pass names
    /// such as "bullet(Clone)" to count spawned copies.
    /// </summary>
    static int Count(string name) => Object.FindObjectsOfType(typeof(GameObject)).Count(o => o.name == name);
    /// <summary>
    /// Screen x and y in [0, 1] mean the point is in view of the object named "camera". z is its
    /// distance in front.
    /// </summary>
    static Vector3 Viewport(Vector3 p) => GameObject.Find("camera").camera.WorldToViewportPoint(p);

    /// <summary>A finger held on the joystick, sliding by dx each frame.</summary>
    static void Fly(int frames, float dx)
    {
        // Engine.Touch takes y from the bottom, with no flip as Host.Tap does. The finger is never
        // lifted, so after Fly(100, -8) it rests at x = 200 - 800 = -600.
        Engine.Touch(200, 200, TouchPhase.Began);
        Engine.Step();
        for (int i = 1; i <= frames; i++)
        {
            Engine.Touch(200 + i * dx, 200, TouchPhase.Moved);
            Engine.Step();
        }
    }

    [Fact]
    public void HelicopterStartsFliesScrollsStaysInViewAndFiresByItsUpgrades()
    {
        // Host.Level cannot be used here because it builds at once. The prefs must be set between
        // Scene and Build so that the build reads them.
        Host.Scene("scene1");
        PlayerPrefs.SetString("current_helic", "1");
        PlayerPrefs.SetString("rocket_level", "2");
        Level.Build(1);
        // no enemies: gg keeps itself in view, but a lost life puts it behind the camera and an explosion shakes the camera
        GameObject.Find("1enemy_controller1").GetComponent<enemy_controller1_script>().enabled = false;
        // Two frames, as Host.Level steps, so that gg has been created before it is looked up.
        Engine.Step(2);
        var gg = GameObject.Find("gg").GetComponent<gg_script>();
        // current_helic "1" shows up as curr_helicopter 2, so the saved value counts from 0 and
        // the field counts from 1.
        Assert.Equal(2, gg.curr_helicopter);
        Assert.True(GameObject.Find("1gg_creater").audio.isPlaying);
        // weapon, reload and life levels and the money are not set in this test, so these values
        // are the ones a fresh scene gives.
        Assert.Equal((1, 1, 2, 3, 1000), (gg.weapon_level, gg.reload_level, gg.rocket_level, gg.life_level, gg.money));

        float x = gg.transform.position.x, z = gg.transform.position.z;
        // The finger slides 800 pixels left over 100 frames. gg must move more than 20 units left,
        // and the level must carry it more than 50 units forward in z.
        Fly(100, -8);
        Assert.True(gg.transform.position.x < x - 20, "a finger sliding left flies left");
        Assert.True(gg.transform.position.z > z + 50, "the level scrolls on");
        // 300 frames at +12 per frame push the finger 3600 pixels right, far off screen. gg must
        // still end inside the camera's view.
        Fly(300, 12);
        var view = Viewport(gg.transform.position);
        Assert.InRange(view.x, 0, 1);
        Assert.InRange(view.y, 0, 1);
        Assert.True(Count("bullet(Clone)") > 0);
        Assert.True(Count("rocket(Clone)") > 0);
        // Weapon level 1 fires plain bullets and rockets but no triple bullet.
        Assert.Equal(0, Count("triple_bullet(Clone)"));

        // hard mode caps the saved upgrades at 2: a weapon of level 4 fires the triple bullet only
        Host.Scene("scene1", "3");
        // Saved levels of 4 come back as 2 in mode "3". Forty frames give the guns time to fire.
        PlayerPrefs.SetString("weapon_level", "4");
        PlayerPrefs.SetString("reload_level", "4");
        Level.Build(1);
        Engine.Step(40);
        gg = GameObject.Find("gg").GetComponent<gg_script>();
        Assert.Equal((2, 2), (gg.weapon_level, gg.reload_level));
        Assert.True(Count("triple_bullet(Clone)") > 0);
        Assert.Equal(0, Count("bullet_opt(Clone)"));

        // reload and weapon 3 add the side bullets
        Host.Scene("scene1");
        PlayerPrefs.SetString("weapon_level", "3");
        PlayerPrefs.SetString("reload_level", "3");
        Level.Build(1);
        Engine.Step(40);
        Assert.True(Count("bullet_opt(Clone)") > 0);

        // the main guns fire one pair a reload cycle: 10 frames at reload level 1
        gg = Host.Level(1);
        GameObject.Find("1enemy_controller1").GetComponent<enemy_controller1_script>().enabled = false;
        // With activate_fire at 0, sixty frames make no bullet. Once it is 1, ten frames make
        // exactly one pair.
        gg.activate_fire = 0;
        Engine.Step(60);
        Assert.Equal(0, Count("bullet(Clone)"));
        gg.activate_fire = 1;
        Engine.Step(10);
        Assert.Equal(2, Count("bullet(Clone)"));
        Assert.Equal(0, Engine.Errors);
    }

    /// <summary>
    /// Copies a prefab at a point with zero rotation and returns the requested component from the
    /// copy. The cast assumes the prefab is a GameObject.
    /// </summary>
    static T Spawn<T>(string prefab, Vector3 at) where T : Component =>
        ((GameObject)Object.Instantiate(Level.Prefab(prefab), at, Quaternion.Euler(0, 0, 0))).GetComponent<T>();

    /// <summary>
    /// Each Host.Tap takes two frames, so the second tap begins two frames after the first. The
    /// extra frame lets the drop happen before the test checks.
    /// </summary>
    static void DoubleTap(Vector2 at)
    {
        Host.Tap(at);
        Host.Tap(at);
        Engine.Step();
    }

    [Fact]
    public void DoubleTapDropsTheHelicoptersOwnBombWhileItHasAnyAndTheBombHurtsEnemies()
    {
        var gg = Host.Level(1);
        // bomb_count rises by one for each bomb dropped: "0", then "1" after the first, then "2"
        // after the HUD button.
        PlayerPrefs.SetString("bomb_count", "0");
        gg.bomb_level = 2;
        // An f16 held still 60 units ahead with hp 100, so any hit shows as hp below 100.
        var f16 = Spawn<f16_script>("f16", gg.transform.position + new Vector3(0, 0, 60));
        f16.speed = 0;
        f16.hp = 100;
        DoubleTap(new Vector2(400, 100));
        Assert.Equal(1, Count("bomb1(Clone)"));
        Assert.Equal(18, Count("bomb1_part(Clone)"));
        Assert.Equal(1, gg.bomb_level);
        Assert.Equal("1", PlayerPrefs.GetString("bomb_count"));
        Engine.Step(5);
        // The overloaded == treats a destroyed f16 as null, so a killed target passes as well.
        Assert.True(f16 == null || f16.hp < 100);

        // the super-attack button of the HUD drops one too; then none is left and a double tap does nothing
        var gui = GameObject.Find("screen_gui").GetComponent<screen_gui_script>();
        Engine.Step(60);
        // Host.Middle gives the middle of the HUD script's mask, or of its button when it has no
        // mask.
        Host.Tap(Host.Middle(gui));
        Engine.Step();
        Assert.Equal(0, gg.bomb_level);
        Engine.Step(60);
        DoubleTap(new Vector2(400, 100));
        // With bomb_level at 0 a double tap makes neither a bomb nor its parts, and bomb_count
        // stays at "2".
        Assert.Equal(0, Count("bomb1(Clone)") + Count("bomb1_part(Clone)"));
        Assert.Equal("2", PlayerPrefs.GetString("bomb_count"));

        // the third helicopter's bomb is a shield, one at a time
        Host.Scene("scene1");
        // current_helic "2" selects the third helicopter. Two double taps still give a single
        // bomb3, and bomb_level stays at 2.
        PlayerPrefs.SetString("current_helic", "2");
        Level.Build(1);
        Engine.Step(2);
        gg = GameObject.Find("gg").GetComponent<gg_script>();
        DoubleTap(new Vector2(400, 100));
        DoubleTap(new Vector2(400, 100));
        Assert.Equal(1, Count("bomb3(Clone)"));
        Assert.Equal(2, gg.bomb_level);
        Assert.Equal(0, Engine.Errors);
    }

    /// <summary>
    /// Tags that count as spawned enemies while the waves run. Bosses and ground targets are not
    /// among them.
    /// </summary>
    static readonly string[] enemyTags = { "f16", "f111", "mig29", "mig29_2", "ling", "bronco", "stealth", "kosmo" };

    [Fact]
    public void EveryLevelsControllerSpawnsItsWavesAndEndsItsLevel()
    {
        // step at which each level raises its end: mission complete, or its boss
        int[] end = { 0, 3450, 4150, 4850, 4900, 2850, 2900, 3000, 3100, 3300, 2900 };
        string[] boss = { null, null, "boss1", null, "boss2", null, "boss3", null, "boss4", null, "boss5" };
        // Each level is rebuilt fresh. end[n] and boss[n] are indexed by the level number, so
        // index 0 is unused.
        for (int n = 1; n <= 10; n++)
        {
            var gg = Host.Level(n);
            gg.freeze_hp = 100;
            // Every level has its own controller type, so it is found by name and by type name,
            // and its step is read and written through reflection.
            var controller = GameObject.Find("1enemy_controller" + n).GetComponent("enemy_controller" + n + "_script");
            var step = controller.GetType().GetField("step");
            int spawned = 0;
            // Over 700 frames this records the most listed enemies alive at once. step must pass
            // 500, so the controller has advanced through its waves.
            for (int i = 0; i < 700; i++)
            {
                Engine.Step();
                spawned = Math.Max(spawned, enemyTags.Sum(t => GameObject.FindGameObjectsWithTag(t).Length));
            }
            Assert.True(spawned > 0, "level " + n + " spawns enemies");
            Assert.True((int)step.GetValue(controller) > 500);

            if (n == 1) // the ling pair of level 1's middle waves, each with a valid rotation
            {
                // Jumping step to 1301 with rel[2] at 250 must make exactly two new ling scripts
                // in the very next frame.
                step.SetValue(controller, 1301);
                ((int[])Host.Field(controller, "rel").GetValue(controller))[2] = 250;
                var before = Object.FindObjectsOfType(typeof(ling_script)).ToList();
                Engine.Step();
                Assert.Equal(2, Object.FindObjectsOfType(typeof(ling_script)).Except(before).Count());
                Assert.Equal(0, Engine.Errors);
            }
            // Jumps to 20 steps before the level's end, then gives it 150 frames to raise the end.
            step.SetValue(controller, end[n] - 20);
            Engine.Step(150);
            if (boss[n] == null)
            {
                var complete = GameObject.Find("mission_complete(Clone)");
                Assert.True(complete != null, "level " + n + " completes");
                // The mission_complete copy must carry the number of the level that made it.
                Assert.Equal(n, complete.GetComponent<mission_complete_script>().curr_level);
            }
            else
            {
                // On boss levels the end is boss_time 1 and exactly one object with the boss's
                // tag.
                Assert.Equal(1, gg.boss_time);
                Assert.Single(GameObject.FindGameObjectsWithTag(boss[n]));
            }
            Assert.Equal(0, Engine.Errors);
        }
    }

    static int Explosions() => Count("exp(Clone)") + Count("exp_big(Clone)");

    [Fact]
    public void EnemiesMoveFireLoseHpToBulletsRocketsAndBombsAndExplodeWhenDestroyed()
    {
        // Only the flying kinds are also checked to move. kinds adds the ground targets, which are
        // checked for everything else.
        string[] flying = { "f16", "f111", "mig29", "mig29_2", "ling", "bronco", "stealth", "kosmo", "tank3", "train1", "train2" };
        string[] kinds = flying.Concat(new[] { "tank1", "tank2", "truck", "gunsite", "booth" }).ToArray();
        foreach (var kind in kinds)
        {
            var gg = Host.Level(1);
            GameObject.Find("1enemy_controller1").GetComponent<enemy_controller1_script>().enabled = false; // no other enemy fires
            gg.freeze_hp = 100;
            gg.activate_fire = 0;
            // bonus_chance of 100 is set so that the bonus asserted after the kill is dropped.
            gg.bonus_chance = 100;
            var enemy = Spawn<Transform>(kind, gg.transform.position + new Vector3(0, 0, 350)).gameObject;
            var script = enemy.GetComponent(kind + "_script");
            var hp = script.GetType().GetField("hp");
            if (script is mig29_script mig29) { mig29.length = 130; mig29.speed = 0.5f; } // as the controllers spawn it
            // The first write comes before Start runs, the one below after it.
            hp.SetValue(script, 1000);
            Engine.Step();
            hp.SetValue(script, 1000); // some set their own at Start
            Vector3 start = enemy.transform.position;
            // shots holds the most enemy shots seen alive at once, across every Run call for this
            // kind.
            int shots = 0;
            // done is checked before each frame, so Run stops early, and may run no frame at all.
            void Run(int frames, Func<bool> done)
            {
                for (int i = 0; i < frames && !done(); i++)
                {
                    Engine.Step();
                    shots = Math.Max(shots, new[] { "bullet1", "bullet2", "booth_bullet" }.Sum(t => GameObject.FindGameObjectsWithTag(t).Length));
                }
            }
            // Up to 130 frames to see the first shot. The truck is the one kind not required to
            // fire.
            Run(130, () => shots > 0);
            if (kind != "truck") Assert.True(shots > 0, kind + " fires");
            if (script is booth_script booth)
            {
                // its shot is a booth_bullet that turns toward gg; its "lazer" part turns and costs gg hp while touching it
                var shot = GameObject.Find("booth_bullet(Clone)").transform;
                // The shot is turned sideways first so that its turning back can be measured.
                shot.rotation = Quaternion.Euler(0, 90, 0);
                // The absolute dot product grows as the shot's rotation nears the one facing along
                // the line from gg to the shot. Taking the absolute value makes q and -q count as
                // the same rotation.
                float Aim() => Math.Abs(Quaternion.Dot(shot.rotation, Quaternion.LookRotation(shot.position - gg.transform.position)));
                float aim = Aim(), turn = booth.my_lazer.transform.eulerAngles.y;
                Engine.Step(3);
                Assert.True(Aim() > aim, "the booth's shot turns toward gg");
                Assert.True(booth.my_lazer.name == "lazer" && booth.my_lazer.transform.parent == enemy.transform);
                Assert.NotEqual(turn, booth.my_lazer.transform.eulerAngles.y);
                for (int i = 0; i < 40; i++) gg.SendMessage("OnCollisionStay", new Collision(booth.my_lazer));
                Assert.True(gg.hp < 100, "the laser hurts gg");
            }
            // Ten more frames, after which the enemy must still exist, since it has 1000 hp.
            Run(10, () => false);
            Assert.True(enemy != null, kind + " stays");
            if (flying.Contains(kind)) Assert.True(Vector3.Distance(start, enemy.transform.position) > 1, kind + " moves");

            // the helicopter's bullets and its rocket take hp; at none left it explodes and drops a bonus
            enemy.transform.position = gg.transform.position + new Vector3(0, 0, 100);
            Spawn<rocket_script>("rocket", gg.transform.position);
            gg.activate_fire = 1;
            Run(60, () => Convert.ToInt32(hp.GetValue(script)) < 1000);
            Assert.True(Convert.ToInt32(hp.GetValue(script)) < 1000, kind + " is hit");
            int explosions = Explosions();
            hp.SetValue(script, 0); // before it leaves: the stealth goes by itself after 150 steps
            // Up to 100 frames for the destroyed enemy to be removed; then explosions and a bonus
            // must follow.
            Run(100, () => enemy == null);
            Assert.True(enemy == null, kind + " is destroyed");
            Assert.True(Explosions() > explosions, kind + " explodes");
            Engine.Step(2);
            Assert.True(Count("bonus_money(Clone)") + Count("bonus_hp(Clone)") + Count("bonus_bomb(Clone)") > 0, kind + " drops a bonus");
            Assert.Equal(0, Engine.Errors);
        }

        // a bullet or rocket over two enemies at once hurts one of them and pays once; the rocket explodes once
        foreach (var (shot, behind, pay) in new[] { ("bullet", 36, 2), ("triple_bullet", 36, 4), ("bullet_opt", 36, 2), ("rocket", 0, 0) })
        {
            var gg = Host.Level(1);
            GameObject.Find("1enemy_controller1").GetComponent<enemy_controller1_script>().enabled = false;
            gg.activate_fire = 0;
            Engine.Step(60);
            var at = gg.transform.position + new Vector3(0, 0, 100);
            // Two f16s at the same point, both held still with hp 100, so exactly one must be
            // hurt.
            var pair = new[] { Spawn<f16_script>("f16", at), Spawn<f16_script>("f16", at) };
            foreach (var f16 in pair) { f16.speed = 0; f16.hp = 100; }
            int money = gg.money;
            Spawn<Transform>(shot, at - new Vector3(0, 0, behind)); // where it is at its first check
            Engine.Step(5);
            Assert.Equal(1, pair.Count(f16 => f16.hp < 100));
            Assert.Equal(pay, gg.money - money);
            if (shot == "rocket") Assert.Equal(1, Explosions());
        }
    }

    [Fact]
    public void EnemyHitsCostHpByDifficultyThenLivesAndTheLastLifeEndsTheGame()
    {
        // an enemy bullet reaching the helicopter costs its size times 3, 7 or 12 by difficulty; a big bullet 4 times that
        foreach (var (mode, factor) in new[] { ("1", 3), ("3", 12) })
        {
            var gg = Host.Level(1, mode);
            // The helicopter's own guns are off for the hits.
            gg.activate_fire = 0;
            Spawn<enemy_bullet1_script>("enemy_bullet1", gg.transform.position);
            Engine.Step(3);
            Assert.Equal(100 - factor, gg.hp);
            Spawn<Transform>("enemy_bullet2", gg.transform.position);
            Engine.Step(3);
            Assert.Equal(100 - 5 * factor, gg.hp);
            Assert.True(Host.Drew("blood_screen"));
        }

        // the electro's blade touching it takes hp too; the blade shows only within 500 of the camera
        var player = Host.Level(1);
        // The electro is spawned 600 ahead, beyond the 500 limit, so after one frame the single
        // blade under it must have its renderer off.
        var blade = Spawn<Transform>("electro", player.transform.position + new Vector3(0, 0, 600)).gameObject.GetComponentsInChildren(typeof(electro_blade_script)).Single().gameObject;
        Engine.Step();
        Assert.Equal(("el_blade_fbx", false), (blade.name, blade.renderer.enabled));
        for (int i = 0; i < 40; i++) player.SendMessage("OnCollisionStay", new Collision(blade));
        Assert.True(player.hp < 100);

        // at no hp a life goes: the shield comes, the helicopter is invisible a while, hp is full again
        player.hp = 0;
        Engine.Step();
        // Losing hp costs one of the three lives and refills hp to 100; dead stays 0.
        Assert.Equal((2, 100f), (player.life_level, player.hp));
        Assert.Equal(1, Count("bomb3(Clone)"));
        Assert.True(player.invisibility > 0);
        Assert.Equal(0, player.dead);

        // with no life left the helicopter is dead: the game-over image, and a tap goes to the ad scene
        Engine.Step(400);
        player.life_level = 0;
        player.hp = 0;
        Engine.Step();
        Assert.Equal(1, player.dead);
        // When dead, scroll_speed drops to 0, so the level stops scrolling.
        Assert.Equal(0f, player.scroll_speed);
        var gui = GameObject.Find("screen_gui").GetComponent<screen_gui_script>();
        Engine.Step();
        Assert.InRange(Engine.Drawn.Single(d => d.image == gui.dead_image).color.a, 0.01f, 0.05f); // the dead overlay fades in
        Engine.Step(120);
        Assert.True(Host.Drew(gui.dead_image));
        Assert.True(Host.Drew(gui.game_over_image));
        // A tap in the middle of the 800 by 480 screen must load the ad scene.
        Host.Tap(new Vector2(400, 240));
        Assert.Equal("ad_admob_scene", Application.loadedLevelName);
        Assert.Equal(0, Engine.Errors);
    }

    [Fact]
    public void EachBossFightsWithAnHpBarAndItsEndCompletesTheMission()
    {
        // Each tuple gives the level, the boss tag, the controller step to jump to, and the tag of
        // the object holding the hp. For boss5 that is its core.
        foreach (var (level, boss, bossStep, hpHolder) in new[] { (2, "boss1", 4190, "boss1"), (4, "boss2", 4990, "boss2"), (6, "boss3", 2990, "boss3"), (8, "boss4", 3190, "boss4"), (10, "boss5", 2990, "boss5_core") })
        {
            var gg = Host.Level(level);
            gg.freeze_hp = 100;
            var controller = GameObject.Find("1enemy_controller" + level).GetComponent("enemy_controller" + level + "_script");
            controller.GetType().GetField("step").SetValue(controller, bossStep);
            // Up to 600 frames for the hp holder to appear.
            for (int i = 0; i < 600 && GameObject.FindGameObjectsWithTag(hpHolder).Length == 0; i++) Engine.Step();
            int shots = 0;
            // Up to 1000 frames for a first shot. boss5's blade planes count as shots.
            for (int i = 0; i < 1000 && shots == 0; i++)
            {
                Engine.Step();
                shots = new[] { "bullet1", "bullet2" }.Sum(t => GameObject.FindGameObjectsWithTag(t).Length) + Count("boss5_blade_plane");
            }
            Assert.True(shots > 0, boss + " fires");
            Assert.True(Host.Drew("boss_hp_layer3"), boss + " draws its hp bar");
            var holder = GameObject.FindGameObjectsWithTag(hpHolder).Single().GetComponent(hpHolder + "_script");
            if (level == 2) // back in mode 1 boss1 heads straight for the middle of the map, 300 ahead of the camera
            {
                var boss1 = (boss1_script)Object.FindObjectsOfType(typeof(boss1_script)).Single();
                // Sets mode 3 and a step of 300, then puts the boss midway between cube1 and cube2
                // with no rotation.
                foreach (var (field, value) in new (string, object)[] { ("mode", 3), ("step", 300f) })
                    Host.Field(boss1, field).SetValue(boss1, value);
                var from = new Vector3((GameObject.Find("cube1").transform.position.x + GameObject.Find("cube2").transform.position.x) / 2, boss1.transform.position.y, GameObject.Find("camera").transform.position.z + 400);
                boss1.transform.position = from;
                boss1.transform.rotation = Quaternion.identity;
                Engine.Step();
                // After one frame it must have moved exactly 1 back in z and not at all in x,
                // rounded to three places.
                Assert.Equal((0f, -1f), ((float)Math.Round(boss1.transform.position.x - from.x, 3), (float)Math.Round(boss1.transform.position.z - from.z, 3)));
                // its steps below 100 count 1.8: mode 1 from step 80 lasts 212 frames
                foreach (var (field, value) in new (string, object)[] { ("mode", 1), ("step", 80f) })
                    Host.Field(boss1, field).SetValue(boss1, value);
                // Mode 1 must still hold after 211 frames and switch to 2 on the 212th.
                Engine.Step(211);
                Assert.Equal(1, Host.Field(boss1, "mode").GetValue(boss1));
                Engine.Step();
                Assert.Equal(2, Host.Field(boss1, "mode").GetValue(boss1));
            }
            if (level == 10) // boss5's second kind of wave: three mig29s, each with a valid rotation
            {
                var boss5 = Object.FindObjectsOfType(typeof(boss5_script)).Single();
                // step 351 with enemy_type 2 and enemy_rel 40 must make exactly three new mig29s
                // in the next frame.
                foreach (var (field, value) in new[] { ("step", 351), ("enemy_type", 2), ("enemy_rel", 40) })
                    Host.Field(boss5, field).SetValue(boss5, value);
                var before = Object.FindObjectsOfType(typeof(mig29_script)).ToList();
                Engine.Step();
                Assert.Equal(3, Object.FindObjectsOfType(typeof(mig29_script)).Except(before).Count());
                Assert.Equal(0, Engine.Errors);
            }

            // The hp holder's hp is set to 0 through reflection. boss5's core must leave one plane
            // effect after a single frame.
            holder.GetType().GetField("hp").SetValue(holder, 0);
            Engine.Step();
            if (level == 10) Assert.Equal(1, Count("boss5_core_end3(Clone)")); // the core leaves its plane effect
            GameObject complete = null;
            bool flash = false;
            // Up to 2000 frames for mission_complete. flash records whether boss5_core_end2 ever
            // appeared on the way.
            for (int i = 0; i < 2000 && complete == null; i++)
            {
                Engine.Step();
                complete = GameObject.Find("mission_complete(Clone)");
                flash |= Count("boss5_core_end2(Clone)") > 0;
            }
            Assert.True(complete != null, boss + " ends the mission");
            // the core end's finish flashes and removes the plane effect
            if (level == 10) Assert.Equal((true, 0), (flash, Count("boss5_core_end3(Clone)")));
            Assert.Equal(level, complete.GetComponent<mission_complete_script>().curr_level);
            Assert.Equal(0, Engine.Errors);
        }

        // in the hard mode a side bullet takes 1 hp from boss2 and boss3, as from every other target
        foreach (var (level, boss, bossStep) in new[] { (4, "boss2", 4990), (6, "boss3", 2990) })
        {
            var gg = Host.Level(level, "3");
            gg.freeze_hp = 100;
            var controller = GameObject.Find("1enemy_controller" + level).GetComponent("enemy_controller" + level + "_script");
            controller.GetType().GetField("step").SetValue(controller, bossStep);
            for (int i = 0; i < 600 && GameObject.FindGameObjectsWithTag(boss).Length == 0; i++) Engine.Step();
            gg.activate_fire = 0;
            Engine.Step(30);
            var script = (MonoBehaviour)GameObject.FindGameObjectsWithTag(boss).Single().GetComponent(boss + "_script");
            script.enabled = false; // it stays where it is put
            script.transform.position = gg.transform.position + new Vector3(0, 0, 100);
            int hp = (int)Host.Field(script, "hp").GetValue(script);
            // A bullet_opt 36 behind the boss, as in the two-f16 check, must take exactly 1 hp
            // within 3 frames.
            Object.Instantiate(Level.Prefab("bullet_opt"), script.transform.position - new Vector3(0, 0, 36), Quaternion.Euler(0, 0, 0));
            Engine.Step(3);
            Assert.Equal(hp - 1, Host.Field(script, "hp").GetValue(script));
        }
    }

    [Fact]
    public void BonusesCollectedByTheHelicopterAddHpMoneyOrABombAndShowIt()
    {
        var gg = Host.Level(1);
        gg.activate_fire = 0;
        // Starting hp of 130 is over 100, so with the 150 cap the hp bonus shows in the 148 to 150
        // range asserted below.
        gg.hp = 130;
        gg.bomb_level = 4;
        int money = gg.money;
        foreach (var bonus in new[] { "bonus_hp", "bonus_money", "bonus_bomb" })
        {
            var b = Spawn<Transform>(bonus, gg.transform.position + new Vector3(20, 0, 20)).gameObject;
            Engine.Step(2);
            // A collision with another object, here one named "tree", must leave the bonus in
            // place.
            b.SendMessage("OnCollisionEnter", new Collision(new GameObject("tree")));
            Assert.True(b != null, "only the helicopter collects it");
            b.SendMessage("OnCollisionEnter", new Collision(gg.gameObject));
            Engine.Step(2);
            Assert.True(b == null);
        }
        Assert.InRange(gg.hp, 148, 150); // capped at 150, then down to 100 slowly
        Assert.Equal(money + 100, gg.money);
        // bomb_level stays at 4 after the bomb bonus.
        Assert.Equal(4, gg.bomb_level);
        // Each of the three bonuses leaves one text and one effect, and all six are gone within 60
        // frames.
        Assert.Equal(3, Count("bonus_text(Clone)"));
        Assert.Equal(3, Count("bonus_ef(Clone)"));
        Engine.Step(60);
        Assert.Equal(0, Count("bonus_text(Clone)") + Count("bonus_ef(Clone)"));
        Assert.Equal(0, Engine.Errors);
    }

    [Fact]
    public void HudDrawsHpLivesAndBombsTheFpsAndTheLevelsCounts()
    {
        var gg = Host.Level(3);
        gg.activate_fire = 0;
        gg.hp = 87;
        gg.life_level = 2;
        gg.bomb_level = 1;
        Engine.Step(2);
        // Substring(16) keeps what follows "all_eng_char_img". The digits come out in draw order:
        // hp 87 as "8" and "7", then 2 lives, then 1 bomb.
        var digits = Engine.Drawn.Where(d => d.image != null && d.image.name.StartsWith("all_eng_char_img")).Select(d => d.image.name.Substring(16)).ToList();
        Assert.Equal(new[] { "8", "7", "2", "1" }, digits);
        Assert.True(Host.Drew("superattack"));
        gg.bomb_level = 0;
        Engine.Step();
        Assert.False(Host.Drew("superattack"));

        Engine.Step(20);
        // Four fingers held down at once, never lifted, for 40 frames make the fps text and the
        // debug info appear.
        for (int finger = 0; finger < 4; finger++) Engine.Touch(100 + 50 * finger, 100, TouchPhase.Began, finger);
        Engine.Step(40);
        Assert.Contains(Engine.Drawn, d => d.text != null && d.text.StartsWith("fps:"));
        var info = GameObject.Find("debug_info").GetComponent<debug_info_script3>();
        Assert.StartsWith("step: ", info.my_text);
        // The debug text must report the live number of f111-tagged objects.
        Assert.Contains("f111: " + GameObject.FindGameObjectsWithTag("f111").Length, info.my_text);
        Assert.Contains(Engine.Drawn, d => d.text == info.my_text);
        Assert.Equal(0, Engine.Errors);
    }

    [Fact]
    public void MissionCompleteShowsItsImagesSavesProgressAndLoadsTheNextScene()
    {
        // Levels 6 and 10 lead to rateme_scene, level 2 to menu_mission.
        foreach (var (level, next) in new[] { (6, "rateme_scene"), (2, "menu_mission"), (10, "rateme_scene") })
        {
            var gg = Host.Level(level);
            PlayerPrefs.SetString("level_clear", "5");
            gg.activate_fire = 0;
            gg.money = 4321;
            gg.weapon_level = 3;
            var complete = Spawn<mission_complete_script>("mission_complete", gg.transform.position);
            complete.curr_level = level;
            // After 160 frames all three images are drawn and the level is still loaded. By 400
            // frames the next scene has been loaded.
            Engine.Step(160);
            Assert.True(Host.Drew(complete.image1) && Host.Drew(complete.image2) && Host.Drew(complete.image3));
            Assert.Equal("scene" + level, Application.loadedLevelName);
            Engine.Step(240);
            Assert.Equal(next, Application.loadedLevelName);
            Assert.Equal(("4321", "3", level.ToString()), (PlayerPrefs.GetString("money"), PlayerPrefs.GetString("weapon_level"), PlayerPrefs.GetString("last_completed")));
            // level_clear rises only for level 6, one above the saved 5. Levels 2 and 10 leave it
            // at "5".
            Assert.Equal(level == 6 ? "6" : "5", PlayerPrefs.GetString("level_clear"));
            // Only level 2 asks for an interstitial ad.
            Assert.Equal(level == 2, AdmobAd.Calls.Contains("LoadInterstitialAd"));
            Assert.Equal(0, Engine.Errors);
        }
    }

    [Fact]
    public void SceneryAndEffectsDoTheirPart()
    {
        var gg = Host.Level(1);
        var camera = GameObject.Find("camera").transform;
        var water = Host.Make<water_script>();
        // Renderers are added to the scenery scripts that change one.
        water.gameObject.AddComponent<Renderer>();
        var glass = Host.Make<water_glass_script>();
        var glass2 = Host.Make<water_glass_script>("water2");
        var tree = Host.Make<tree_script>();
        tree.gameObject.AddComponent<Renderer>();
        var hidden = Host.Make<hide_script>();
        hidden.gameObject.AddComponent<Renderer>();
        var gone = Host.Make<destroy_script>();
        var button = Host.Make<touch_button_script>();
        // Clears the clips already played, so only sounds from the effects spawned below count.
        Engine.Played.Clear();
        var effects = new[] { "exp", "exp_big", "exp_part" }.Select(e => Spawn<Transform>(e, gg.transform.position).gameObject).ToList();
        Spawn<lev_comp_sound_script>("lev_comp_sound", gg.transform.position);
        Engine.Step(10);
        // Water draws at queue 100, its texture offset runs below 0, and it keeps the camera's z.
        Assert.Equal(100, water.renderer.material.renderQueue);
        Assert.True(water.renderer.material.mainTextureOffset.y < 0);
        Assert.Equal(camera.position.z, water.transform.position.z);
        // The glass script places its object at the camera's z + 430, or at z - 30 for the object
        // named "water2", and tilts it around z.
        Assert.Equal(camera.position.z + 430, glass.transform.position.z);
        Assert.Equal(camera.position.z - 30, glass2.transform.position.z);
        Assert.NotEqual(0f, glass.transform.eulerAngles.z);
        // tree_script sets queue -99, hide_script turns its renderer off, and destroy_script's
        // object is gone within 10 frames.
        Assert.Equal(-99, tree.renderer.material.renderQueue);
        Assert.False(hidden.renderer.enabled);
        Assert.True(gone == null);
        Assert.True(Host.Drew(button.image));
        foreach (var sound in new[] { "exp", "exp_big", "lev_comp_sound" }) Assert.Contains(Engine.Played, c => c.name == sound);
        var smoke = GameObject.Find("smoke(Clone)");
        // The smoke is parented under the exp_part copy.
        Assert.True(smoke.transform.parent == effects[2].transform);
        Assert.True(gg.shake > 0);
        Engine.Step(150);
        // smoke and every effect must be gone after 150 more frames. Destroyed objects compare
        // equal to null.
        Assert.True(effects.All(e => e == null) && smoke == null, "the effects go after their time");
        Assert.Equal(0, Engine.Errors);
    }
}
