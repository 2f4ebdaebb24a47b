/*
 * Runs a fixed enemy wave schedule for a level and ends it with a mission-complete object. Start
 * reads the horizontal bounds from cube1 and cube2, computes their midpoint, and removes every
 * object already tagged gunsite. Update advances step by one each enabled frame. Inside each step
 * window it uses the rel counters to spawn f111, f16 and ling prefabs 400 or 450 units ahead of
 * the camera at the player's height, then a zeppeline, then boss time. After step 3500 it spawns
 * mission_complete once no gunsite-tagged object remains.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class enemy_controller1_script : MonoBehaviour
{
    public GameObject mission_complete;
    public GameObject boss1;
    public GameObject bonus_gun;
    public GameObject zeppeline;
    public GameObject ling;
    public GameObject f16;
    internal f16_script my_f16_script;
    internal GameObject my_f16;
    public GameObject mig29;
    public GameObject bronco;
    public GameObject stealth;
    public GameObject f111;
    public GameObject mig29_2;
    /// <summary>
    /// Frame clock for the schedule. It advances every frame the component is enabled, whatever the
    /// scroll speed, and the player's death resets it.
    /// </summary>
    public int step;
    internal GameObject cube1;
    internal GameObject cube2;
    internal GameObject my_gg;
    internal gg_script my_gg_script;
    internal float start_x;
    internal float end_x;
    internal Vector3 enemy_position;
    internal GameObject my_camera;
    /// <summary>
    /// Cooldown counters shared across windows: index 0 paces f111 groups, index 1 paces f16 spawns
    /// and the centre f111 trio, and index 2 paces ling pairs. They are never reset between windows
    /// or on death.
    /// </summary>
    internal int[] rel;
    internal GameObject my_ling;
    internal ling_script my_ling_script;
    internal GameObject my_mig29_2;
    internal mig29_2_script my_mig29_2_script;
    internal int l;
    internal int i;
    internal float centr_x;
    /// <summary>
    /// Latch that keeps the mission_complete spawn to once, after the final check first passes.
    /// </summary>
    internal int one_complete;
    internal int one_gg_load;
    public enemy_controller1_script()
    {
        rel = new int[10];
    }

    public virtual void Start()
    {
        step = 0;
        cube1 = GameObject.Find("cube1");
        cube2 = GameObject.Find("cube2");
        start_x = cube1.transform.position.x;
        end_x = cube2.transform.position.x;
        centr_x = start_x + (end_x - start_x) / 2;
        // Removes any gunsite-tagged objects placed in the scene before the waves start; the
        // end-of-level check later waits for that tag to be absent.
        GameObject[] gunsites;
        int index;
        gunsites = GameObject.FindGameObjectsWithTag("gunsite");
		index = 0;
		GameObject[] array = gunsites;
		int length = array.Length;
        while (index < length)
        {
			UnityEngine.Object.Destroy(array[index]);
			index++;
        }
    }

    public virtual void Update()
    {
        // The player and camera are looked up once, on the first Update, and cached. Because the
        // camera lookup sits here, the camera is also first found on that frame.
        if (one_gg_load == 0)
        {
            one_gg_load = 1;
            my_gg = GameObject.Find("gg");
            my_gg_script = RuntimeServices.Coerce<gg_script>(my_gg.GetComponent("gg_script"));
            my_camera = GameObject.Find("camera");
        }
        // Death rewinds the schedule. The increment below then makes step 1, so the waves replay
        // from the start while rel keeps its counts.
        if (my_gg_script.dead == 1)
        {
            step = 0;
        }
        step++;
        // First window: rel[0] must climb past 50, so a pair of f111 spawns every 51 frames, 20
        // units either side of the camera's x, with zero rotation.
        if (5 < step && step < 400)
        {
            rel[0] = rel[0] + 1;
            if (50 < rel[0])
            {
                rel[0] = 0;
                UnityEngine.Object.Instantiate(f111, new Vector3(my_camera.transform.position.x - 20f, my_gg.transform.position.y, my_camera.transform.position.z + 400f), Quaternion.Euler(0f, 0f, 0f));
                UnityEngine.Object.Instantiate(f111, new Vector3(my_camera.transform.position.x + 20f, my_gg.transform.position.y, my_camera.transform.position.z + 400f), Quaternion.Euler(0f, 0f, 0f));
            }
        }
        // A row of five f111 every 101 frames at camera x offsets -60, -30, 0, +30 and +60. rel[0]
        // carries its count over from the previous window, so the first row can arrive early.
        if (400 < step && step < 700)
        {
            rel[0] = rel[0] + 1;
            if (100 < rel[0])
            {
                rel[0] = 0;
                UnityEngine.Object.Instantiate(f111, new Vector3(my_camera.transform.position.x - 60f, my_gg.transform.position.y, my_camera.transform.position.z + 400f), Quaternion.Euler(0f, 0f, 0f));
                UnityEngine.Object.Instantiate(f111, new Vector3(my_camera.transform.position.x - 30f, my_gg.transform.position.y, my_camera.transform.position.z + 400f), Quaternion.Euler(0f, 0f, 0f));
                UnityEngine.Object.Instantiate(f111, new Vector3(my_camera.transform.position.x, my_gg.transform.position.y, my_camera.transform.position.z + 400f), Quaternion.Euler(0f, 0f, 0f));
                UnityEngine.Object.Instantiate(f111, new Vector3(my_camera.transform.position.x + 60f, my_gg.transform.position.y, my_camera.transform.position.z + 400f), Quaternion.Euler(0f, 0f, 0f));
                UnityEngine.Object.Instantiate(f111, new Vector3(my_camera.transform.position.x + 30f, my_gg.transform.position.y, my_camera.transform.position.z + 400f), Quaternion.Euler(0f, 0f, 0f));
            }
        }
        // A single f16 from start_x every 51 frames at angle -70; the next window mirrors it from
        // end_x at +70. Across this method, planes from end_x always get positive angles and
        // planes from start_x negative ones.
        if (700 < step && step < 900)
        {
            rel[1] = rel[1] + 1;
            if (50 < rel[1])
            {
                rel[1] = 0;
                my_f16_script = RuntimeServices.Coerce<f16_script>(((GameObject)UnityEngine.Object.Instantiate(f16, new Vector3(start_x, my_gg.transform.position.y, my_camera.transform.position.z + 450f), this.transform.rotation)).GetComponent("f16_script"));
                my_f16_script.speed = 2.2f;
                my_f16_script.angle = -70;
                my_f16_script.hp = 5;
                my_f16_script.transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
            }
        }
        if (900 < step && step < 1100)
        {
            rel[1] = rel[1] + 1;
            if (50 < rel[1])
            {
                rel[1] = 0;
                my_f16_script = RuntimeServices.Coerce<f16_script>(((GameObject)UnityEngine.Object.Instantiate(f16, new Vector3(end_x, my_gg.transform.position.y, my_camera.transform.position.z + 450f), this.transform.rotation)).GetComponent("f16_script"));
                my_f16_script.speed = 2.2f;
                my_f16_script.angle = 70;
                my_f16_script.hp = 5;
                my_f16_script.transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
            }
        }
        // Both sides every 91 frames. The end_x plane spawns at z+450 and the start_x plane at
        // z+400, so the two are staggered in depth.
        if (1100 < step && step < 1300)
        {
            rel[1] = rel[1] + 1;
            if (90 < rel[1])
            {
                rel[1] = 0;
                my_f16_script = RuntimeServices.Coerce<f16_script>(((GameObject)UnityEngine.Object.Instantiate(f16, new Vector3(end_x, my_gg.transform.position.y, my_camera.transform.position.z + 450f), this.transform.rotation)).GetComponent("f16_script"));
                my_f16_script.speed = 2.2f;
                my_f16_script.angle = 70;
                my_f16_script.hp = 5;
                my_f16_script.transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
                my_f16_script = RuntimeServices.Coerce<f16_script>(((GameObject)UnityEngine.Object.Instantiate(f16, new Vector3(start_x, my_gg.transform.position.y, my_camera.transform.position.z + 400f), this.transform.rotation)).GetComponent("f16_script"));
                my_f16_script.speed = 2.2f;
                my_f16_script.angle = -70;
                my_f16_script.hp = 5;
                my_f16_script.transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
            }
        }
        // Two independent timers run in this window: rel[1] spawns a centre f111 trio every 121
        // frames, and rel[2] spawns a ling pair every 251 frames.
        if (1300 < step && step < 2000)
        {
            rel[1] = rel[1] + 1;
            if (120 < rel[1])
            {
                rel[1] = 0;
                UnityEngine.Object.Instantiate(f111, new Vector3(centr_x - 40f, my_gg.transform.position.y, my_camera.transform.position.z + 400f), this.transform.rotation);
                UnityEngine.Object.Instantiate(f111, new Vector3(centr_x + 40f, my_gg.transform.position.y, my_camera.transform.position.z + 400f), this.transform.rotation);
                UnityEngine.Object.Instantiate(f111, new Vector3(centr_x, my_gg.transform.position.y, my_camera.transform.position.z + 400f), this.transform.rotation);
            }
            rel[2] = rel[2] + 1;
            if (250 < rel[2])
            {
                // The ling pair enters from both bounds, turn 1 from start_x and turn 2 from
                // end_x. Unlike the f16 spawns, hp is left as instantiated.
                rel[2] = 0;
                enemy_position = new Vector3(start_x, my_gg.transform.position.y, my_camera.transform.position.z + 400f);
                my_ling = (GameObject)UnityEngine.Object.Instantiate(ling, enemy_position, Quaternion.identity);
                my_ling_script = RuntimeServices.Coerce<ling_script>(my_ling.GetComponent("ling_script"));
                my_ling_script.turn = 1;
                enemy_position = new Vector3(end_x, my_gg.transform.position.y, my_camera.transform.position.z + 400f);
                my_ling = (GameObject)UnityEngine.Object.Instantiate(ling, enemy_position, Quaternion.identity);
                my_ling_script = RuntimeServices.Coerce<ling_script>(my_ling.GetComponent("ling_script"));
                my_ling_script.turn = 2;
            }
        }
        // The zeppeline spawns on the single frame where step equals 2100.
        if (2100 == step)
        {
            UnityEngine.Object.Instantiate(zeppeline, new Vector3(centr_x, my_gg.transform.position.y, my_camera.transform.position.z + 400f), this.transform.rotation);
        }
        // Dense burst: rel[1] passes 10 every 11 frames. Over this 99-frame window that gives
        // about nine f16 pairs, each fast, scaled to 0.3 and with 1 hp.
        if (2200 < step && step < 2300)
        {
            rel[1] = rel[1] + 1;
            if (10 < rel[1])
            {
                rel[1] = 0;
                my_f16_script = RuntimeServices.Coerce<f16_script>(((GameObject)UnityEngine.Object.Instantiate(f16, new Vector3(end_x, my_gg.transform.position.y, my_camera.transform.position.z + 450f), this.transform.rotation)).GetComponent("f16_script"));
                my_f16_script.speed = 3;
                my_f16_script.angle = 70;
                my_f16_script.hp = 1;
                my_f16_script.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
                my_f16_script = RuntimeServices.Coerce<f16_script>(((GameObject)UnityEngine.Object.Instantiate(f16, new Vector3(start_x, my_gg.transform.position.y, my_camera.transform.position.z + 400f), this.transform.rotation)).GetComponent("f16_script"));
                my_f16_script.speed = 3;
                my_f16_script.angle = -70;
                my_f16_script.hp = 1;
                my_f16_script.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
            }
        }
        // Slower f16 pairs every 31 frames at angles of plus and minus 40. Alongside them, rel[0]
        // spawns an f111 trio every 101 frames at camera x offsets -30, 0 and +60.
        if (2340 < step && step < 2600)
        {
            rel[1] = rel[1] + 1;
            if (30 < rel[1])
            {
                rel[1] = 0;
                my_f16_script = RuntimeServices.Coerce<f16_script>(((GameObject)UnityEngine.Object.Instantiate(f16, new Vector3(end_x, my_gg.transform.position.y, my_camera.transform.position.z + 450f), this.transform.rotation)).GetComponent("f16_script"));
                my_f16_script.speed = 1;
                my_f16_script.angle = 40;
                my_f16_script.hp = 1;
                my_f16_script.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
                my_f16_script = RuntimeServices.Coerce<f16_script>(((GameObject)UnityEngine.Object.Instantiate(f16, new Vector3(start_x, my_gg.transform.position.y, my_camera.transform.position.z + 400f), this.transform.rotation)).GetComponent("f16_script"));
                my_f16_script.speed = 1;
                my_f16_script.angle = -40;
                my_f16_script.hp = 1;
                my_f16_script.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
            }
            rel[0] = rel[0] + 1;
            if (100 < rel[0])
            {
                rel[0] = 0;
                UnityEngine.Object.Instantiate(f111, new Vector3(my_camera.transform.position.x - 30f, my_gg.transform.position.y, my_camera.transform.position.z + 400f), this.transform.rotation);
                UnityEngine.Object.Instantiate(f111, new Vector3(my_camera.transform.position.x, my_gg.transform.position.y, my_camera.transform.position.z + 400f), this.transform.rotation);
                UnityEngine.Object.Instantiate(f111, new Vector3(my_camera.transform.position.x + 60f, my_gg.transform.position.y, my_camera.transform.position.z + 400f), this.transform.rotation);
            }
        }
        if (2650 < step && step < 2800)
        {
            rel[1] = rel[1] + 1;
            if (30 < rel[1])
            {
                rel[1] = 0;
                my_f16_script = RuntimeServices.Coerce<f16_script>(((GameObject)UnityEngine.Object.Instantiate(f16, new Vector3(end_x, my_gg.transform.position.y, my_camera.transform.position.z + 450f), this.transform.rotation)).GetComponent("f16_script"));
                my_f16_script.speed = 3;
                // Random angle: Ceil(Random.value * 70) gives 0 to 70. For example, Random.value
                // 0.42 gives 29.4, which rounds up to 30.
                my_f16_script.angle = (int)UnityEngine.Mathf.Ceil(UnityEngine.Random.value * 70f);
                my_f16_script.hp = 1;
                my_f16_script.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
            }
        }
        // This window covers 2801 to 2999 and the previous one ends at 2799, so nothing spawns
        // here at step 2800. For the start_x side the random angle is negated.
        if (2800 < step && step < 3000)
        {
            rel[1] = rel[1] + 1;
            if (30 < rel[1])
            {
                rel[1] = 0;
                my_f16_script = RuntimeServices.Coerce<f16_script>(((GameObject)UnityEngine.Object.Instantiate(f16, new Vector3(start_x, my_gg.transform.position.y, my_camera.transform.position.z + 450f), this.transform.rotation)).GetComponent("f16_script"));
                my_f16_script.speed = 3;
                my_f16_script.angle = (int)(-UnityEngine.Mathf.Ceil(UnityEngine.Random.value * 70f));
                my_f16_script.hp = 1;
                my_f16_script.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
            }
        }
        // Final wave: a random-angle f16 pair every 61 frames, plus a single f111 at the camera's
        // x every 51 frames.
        if (3050 < step && step < 3300)
        {
            rel[1] = rel[1] + 1;
            if (60 < rel[1])
            {
                rel[1] = 0;
                my_f16_script = RuntimeServices.Coerce<f16_script>(((GameObject)UnityEngine.Object.Instantiate(f16, new Vector3(start_x, my_gg.transform.position.y, my_camera.transform.position.z + 450f), this.transform.rotation)).GetComponent("f16_script"));
                my_f16_script.speed = 3;
                my_f16_script.angle = (int)(-UnityEngine.Mathf.Ceil(UnityEngine.Random.value * 70f));
                my_f16_script.hp = 1;
                my_f16_script.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
                my_f16_script = RuntimeServices.Coerce<f16_script>(((GameObject)UnityEngine.Object.Instantiate(f16, new Vector3(end_x, my_gg.transform.position.y, my_camera.transform.position.z + 450f), this.transform.rotation)).GetComponent("f16_script"));
                my_f16_script.speed = 3;
                my_f16_script.angle = (int)UnityEngine.Mathf.Ceil(UnityEngine.Random.value * 70f);
                my_f16_script.hp = 1;
                my_f16_script.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
            }
            rel[0] = rel[0] + 1;
            if (50 < rel[0])
            {
                rel[0] = 0;
                UnityEngine.Object.Instantiate(f111, new Vector3(my_camera.transform.position.x, my_gg.transform.position.y, my_camera.transform.position.z + 400f), this.transform.rotation);
            }
        }
        // Sets boss_time on gg_script to 2 on the single frame where step equals 3450.
        if (step == 3450)
        {
            my_gg_script.boss_time = 2;
        }
        // From step 3501 on, every frame searches the scene by tag. Once no gunsite-tagged object
        // is found, mission_complete is instantiated at this controller's transform with
        // curr_level 1, and one_complete stops it from repeating.
        if (3500 < step)
        {
            GameObject[] all_gunsite = GameObject.FindGameObjectsWithTag("gunsite");
            if (Extensions.get_length(all_gunsite) == 0 && one_complete == 0)
            {
                one_complete = 1;
                GameObject my_mission_complete = (GameObject)UnityEngine.Object.Instantiate(mission_complete, this.transform.position, this.transform.rotation);
                mission_complete_script my_mission_complete_script = RuntimeServices.Coerce<mission_complete_script>(my_mission_complete.GetComponent("mission_complete_script"));
                my_mission_complete_script.curr_level = 1;
            }
        }
    }

    public virtual void pause()
    {
        // Disabling the component stops Unity calling Update, which freezes step and the rel
        // counters until play re-enables it.
        this.enabled = false;
    }

    public virtual void play()
    {
        this.enabled = true;
    }

    public virtual void Main()
    {
    }
}
