/*
 * Runs a level's enemy waves on a fixed schedule keyed to a counter, step, that rises by one on
 * each Update. Start reads the x positions of two scene markers, "cube1" and "cube2", which bound
 * the horizontal band where enemies appear. Update then compares step against a series of windows
 * and uses two repeat timers, rel[0] and rel[1], to clone prefabs at set gaps, passing speed,
 * angle, hp or scale to the clones' scripts. Near the end it sets a boss flag on the player's
 * script and, once no "gunsite" objects remain, spawns a mission-complete object once. pause and
 * play switch the component off and on, which stops and resumes the whole schedule.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class enemy_controller3_script : MonoBehaviour
{
    /// <summary>
    /// Among these prefabs, Update clones mission_complete, zeppeline, ling, f16, mig29, bronco and
    /// f111.
    /// </summary>
    public GameObject mission_complete;
    public GameObject boss;
    public GameObject bonus_gun;
    public GameObject zeppeline;
    public GameObject ling;
    public GameObject f16;
    public GameObject mig29;
    public GameObject bronco;
    public GameObject stealth;
    public GameObject f111;
    public GameObject mig29_2;
    private f16_script my_f16_script;
    private GameObject my_f16;
    /// <summary>
    /// Counts Update calls. Start sets it to 0, and it goes back to 0 whenever the player's dead
    /// flag is 1.
    /// </summary>
    public int step;
    private GameObject cube1;
    private GameObject cube2;
    private GameObject my_gg;
    private gg_script my_gg_script;
    private float start_x;
    private float end_x;
    private Vector3 enemy_position;
    private GameObject my_camera;
    /// <summary>
    /// Count-up timers, one per spawn stream. A spawn fires when a timer passes its limit, and the
    /// timer then goes back to 0. Neither timer is cleared when a window ends, so a new window's
    /// first spawn depends on the count left over from the last one.
    /// </summary>
    private int[] rel;
    private GameObject my_ling;
    private ling_script my_ling_script;
    private GameObject my_mig29_2;
    private mig29_2_script my_mig29_2_script;
    private GameObject my_mig29;
    private mig29_script my_mig29_script;
    private int l;
    private float centr_x;
    /// <summary>
    /// Set to 1 once the mission-complete object has been spawned, so that it is spawned only once.
    /// </summary>
    private int one_complete;
    /// <summary>
    /// Set to 1 after the first Update has looked up the player object and its script.
    /// </summary>
    private int one_gg_load;
    public enemy_controller3_script() {
        rel = new int[10];
    }
    public virtual void Start()
    {
        step = 0;
        cube1 = GameObject.Find("cube1");
        cube2 = GameObject.Find("cube2");
        my_camera = GameObject.Find("camera");
        start_x = cube1.transform.position.x;
        end_x = cube2.transform.position.x;
        // Midpoint of the band. For example, with start_x 0 and end_x 400, centr_x is 0 + 400 / 2
        // = 200.
        centr_x = start_x + ((end_x - start_x) / 2);
    }

    public virtual void Update()
    {
        // Finds the player and its script only once, on the first frame. Every line below reads
        // my_gg or my_gg_script.
        if (one_gg_load == 0)
        {
            one_gg_load = 1;
            my_gg = GameObject.Find("gg");
            my_gg_script = (gg_script)my_gg.GetComponent("gg_script");
        }
        // While dead stays 1, step is set to 0 here and raised to 1 just below. No window starts
        // below 6, so nothing spawns until dead changes, and then the schedule restarts from the
        // beginning.
        if (my_gg_script.dead == 1)
            step = 0;
        step++;
        // Windows use strict bounds, so steps 500, 1100 to 1140, and 1200 to 1250 fall in no
        // window and spawn nothing there.
        if (step > 5 && step < 500)
        {
            // An f111 spawns every 31 frames at the player's x and y, 400 units beyond the
            // camera's z.
            rel[0]++;
            if (rel[0] > 30)
            {
                rel[0] = 0;
                UnityEngine.Object.Instantiate(f111, new Vector3(my_gg.transform.position.x, my_gg.transform.position.y,
                                                                 my_camera.transform.position.z + 400), transform.rotation);
            }
            rel[1]++;
            if (rel[1] > 200)
            {
                rel[1] = 0;
                // Gives an x between start_x + 50 and end_x - 50. For example, with a band of 0 to
                // 400 and Random.value 0.5: 50 + 0 + 300 × 0.5 = 200.
                enemy_position = new Vector3(50 + (start_x + ((end_x - start_x - 100) * UnityEngine.Random.value)), my_gg.transform.position.y, my_camera.transform.position.z + 400);
                UnityEngine.Object.Instantiate(bronco, enemy_position, Quaternion.identity);
            }
        }
        if (step > 500 && step < 1100)
        {
            rel[0]++;
            if (rel[0] > 30)
            {
                rel[0] = 0;
                // Gives an x from start_x + 100 to start_x + 250, because Random.value lies
                // between 0 and 1.
                UnityEngine.Object.Instantiate(f111, new Vector3(100 + ((start_x + (UnityEngine.Random.value * 150))), my_gg.transform.position.y,
                                                                 my_camera.transform.position.z + 400), transform.rotation);
            }
        }
        if (step > 1140 && step < 1200)
        {
            // Every 11 frames, spawns a pair of small f16s, one 100 units in from each edge and
            // 450 units beyond the camera. The two planes have opposite angles, -20 on the left
            // and 20 on the right.
            rel[0]++;
            if (rel[0] > 10)
            {
                rel[0] = 0;
                // The cast and GetComponent act on the fresh clone. The same field is then reused
                // for the right-hand plane.
                my_f16_script = (f16_script)((GameObject)UnityEngine.Object.Instantiate(f16, new Vector3(start_x + 100, my_gg.transform.position.y, my_camera.transform.position.z + 450), transform.rotation)).GetComponent("f16_script");
                my_f16_script.speed = 3;
                my_f16_script.angle = -20;
                my_f16_script.hp = 1;
                my_f16_script.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
                my_f16_script = (f16_script)((GameObject)UnityEngine.Object.Instantiate(f16, new Vector3(end_x - 100, my_gg.transform.position.y, my_camera.transform.position.z + 450), transform.rotation)).GetComponent("f16_script");
                my_f16_script.speed = 3;
                my_f16_script.angle = 20;
                my_f16_script.hp = 1;
                my_f16_script.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
            }
        }
        if (step > 1250 && step < 1350)
        {
            // Same pair pattern every 21 frames, but the planes start right on the edges and use
            // steeper angles, -70 and 70.
            rel[0]++;
            if (rel[0] > 20)
            {
                rel[0] = 0;
                my_f16_script = (f16_script)((GameObject)UnityEngine.Object.Instantiate(f16, new Vector3(start_x, my_gg.transform.position.y, my_camera.transform.position.z + 450), transform.rotation)).GetComponent("f16_script");
                my_f16_script.speed = 3;
                my_f16_script.angle = -70;
                my_f16_script.hp = 1;
                my_f16_script.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
                my_f16_script = (f16_script)((GameObject)UnityEngine.Object.Instantiate(f16, new Vector3(end_x, my_gg.transform.position.y, my_camera.transform.position.z + 450), transform.rotation)).GetComponent("f16_script");
                my_f16_script.speed = 3;
                my_f16_script.angle = 70;
                my_f16_script.hp = 1;
                my_f16_script.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
            }
        }
        if (step > 1350 && step < 1800)
        {
            rel[0]++;
            // Every 101 frames, spawns four f111s in two columns near each edge: 100 and 200 units
            // in from each side.
            if (rel[0] > 100)
            {
                rel[0] = 0;
                UnityEngine.Object.Instantiate(f111, new Vector3(start_x + 100, my_gg.transform.position.y, my_camera.transform.position.z + 400),
                                               transform.rotation);
                UnityEngine.Object.Instantiate(f111, new Vector3(start_x + 200, my_gg.transform.position.y, my_camera.transform.position.z + 400),
                                               transform.rotation);
                UnityEngine.Object.Instantiate(f111, new Vector3(end_x - 100, my_gg.transform.position.y, my_camera.transform.position.z + 400),
                                               transform.rotation);
                UnityEngine.Object.Instantiate(f111, new Vector3(end_x - 200, my_gg.transform.position.y, my_camera.transform.position.z + 400),
                                               transform.rotation);
            }
        }
        if (step > 1800 && step < 2300)
        {
            // Every 201 frames, spawns a pair of lings from opposite edges. The left one gets turn
            // 1 and the right one gets turn 2.
            rel[0]++;
            if (rel[0] > 200)
            {
                rel[0] = 0;
                enemy_position = new Vector3(start_x, my_gg.transform.position.y, my_camera.transform.position.z + 400);
                my_ling = (GameObject)UnityEngine.Object.Instantiate(ling, enemy_position, Quaternion.identity);
                my_ling_script = (ling_script)my_ling.GetComponent("ling_script");
                my_ling_script.turn = 1;
                enemy_position = new Vector3(end_x, my_gg.transform.position.y, my_camera.transform.position.z + 400);
                my_ling = (GameObject)UnityEngine.Object.Instantiate(ling, enemy_position, Quaternion.identity);
                my_ling_script = (ling_script)my_ling.GetComponent("ling_script");
                my_ling_script.turn = 2;
            }
        }
        // rel[1] drives bronco spawns here and mig29 spawns in the next window, so that timer
        // carries on across the change at step 2100.
        if (step > 1800 && step < 2100)
        {
            rel[1]++;
            if (rel[1] > 200)
            {
                rel[1] = 0;
                enemy_position = new Vector3(50 + (start_x + ((end_x - start_x - 100) * UnityEngine.Random.value)), my_gg.transform.position.y, my_camera.transform.position.z + 400);
                UnityEngine.Object.Instantiate(bronco, enemy_position, Quaternion.identity);
            }
        }
        if (step > 2100 && step < 2300)
        {
            rel[1]++;
            if (rel[1] > 200)
            {
                rel[1] = 0;
                // Spawns three mig29s, each with hp 10 and scale 1.3. The centre plane has speed 1
                // and length 100. The two planes 50 units to either side have speed 0.5 and length
                // 130.
                enemy_position = new Vector3(centr_x, my_gg.transform.position.y, my_camera.transform.position.z + 400);
                my_mig29 = (GameObject)UnityEngine.Object.Instantiate(mig29, enemy_position, Quaternion.identity);
                my_mig29_script = (mig29_script)my_mig29.GetComponent("mig29_script");
                my_mig29_script.hp = 10;
                my_mig29_script.speed = 1;
                my_mig29_script.length = 100;
                my_mig29_script.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
                enemy_position = new Vector3(centr_x - 50, my_gg.transform.position.y, my_camera.transform.position.z + 400);
                my_mig29 = (GameObject)UnityEngine.Object.Instantiate(mig29, enemy_position, Quaternion.identity);
                my_mig29_script = (mig29_script)my_mig29.GetComponent("mig29_script");
                my_mig29_script.hp = 10;
                my_mig29_script.speed = 0.5f;
                my_mig29_script.length = 130;
                my_mig29_script.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
                enemy_position = new Vector3(centr_x + 50, my_gg.transform.position.y, my_camera.transform.position.z + 400);
                my_mig29 = (GameObject)UnityEngine.Object.Instantiate(mig29, enemy_position, Quaternion.identity);
                my_mig29_script = (mig29_script)my_mig29.GetComponent("mig29_script");
                my_mig29_script.hp = 10;
                my_mig29_script.speed = 0.5f;
                my_mig29_script.length = 130;
                my_mig29_script.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
            }
        }
        // The check uses equality, so exactly one zeppeline spawns at the band's centre. If a
        // death resets step, it can spawn again when step next reaches 2400.
        if (step == 2400)
        {
            UnityEngine.Object.Instantiate(zeppeline, new Vector3(centr_x, my_gg.transform.position.y, my_camera.transform.position.z + 400),
                                           transform.rotation);

        }
        if (step > 2700 && step < 3000)
        {
            // Every 101 frames, spawns two mig29s, 50 units either side of centre, with the same
            // settings as the side pair above.
            rel[1]++;
            if (rel[1] > 100)
            {
                rel[1] = 0;
                enemy_position = new Vector3(centr_x - 50, my_gg.transform.position.y, my_camera.transform.position.z + 400);
                my_mig29 = (GameObject)UnityEngine.Object.Instantiate(mig29, enemy_position, Quaternion.identity);
                my_mig29_script = (mig29_script)my_mig29.GetComponent("mig29_script");
                my_mig29_script.hp = 10;
                my_mig29_script.speed = 0.5f;
                my_mig29_script.length = 130;
                my_mig29_script.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
                enemy_position = new Vector3(centr_x + 50, my_gg.transform.position.y, my_camera.transform.position.z + 400);
                my_mig29 = (GameObject)UnityEngine.Object.Instantiate(mig29, enemy_position, Quaternion.identity);
                my_mig29_script = (mig29_script)my_mig29.GetComponent("mig29_script");
                my_mig29_script.hp = 10;
                my_mig29_script.speed = 0.5f;
                my_mig29_script.length = 130;
                my_mig29_script.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
            }
        }
        if (step > 3000 && step < 4000)
        {
            rel[1]++;
            if (rel[1] > 150)
            {
                rel[1] = 0;
                // The x ranges from start_x + 100 to start_x + 200, so these planes come in on the
                // left part of the band.
                enemy_position = new Vector3(100 + (start_x + (UnityEngine.Random.value * 100)), my_gg.transform.position.y, my_camera.transform.position.z + 400);
                my_mig29 = (GameObject)UnityEngine.Object.Instantiate(mig29, enemy_position, Quaternion.identity);
                my_mig29_script = (mig29_script)my_mig29.GetComponent("mig29_script");
                my_mig29_script.hp = 10;
                my_mig29_script.speed = 0.5f;
                my_mig29_script.length = 130;
                my_mig29_script.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
            }
        }
        if (step > 4000 && step < 4500)
        {
            rel[0]++;
            if (rel[0] > 100)
            {
                rel[0] = 0;
                // A coin flip picks the side. A Random.value above 0.5 gives a left ling with turn
                // 1. Anything up to and including 0.5 gives a right ling with turn 2.
                if (!(UnityEngine.Random.value <= 0.5f))
                {
                    enemy_position = new Vector3(start_x, my_gg.transform.position.y, my_camera.transform.position.z + 400);
                    my_ling = (GameObject)UnityEngine.Object.Instantiate(ling, enemy_position, Quaternion.identity);
                    my_ling_script = (ling_script)my_ling.GetComponent("ling_script");
                    my_ling_script.turn = 1;
                }
                else
                {
                    enemy_position = new Vector3(end_x, my_gg.transform.position.y, my_camera.transform.position.z + 400);
                    my_ling = (GameObject)UnityEngine.Object.Instantiate(ling, enemy_position, Quaternion.identity);
                    my_ling_script = (ling_script)my_ling.GetComponent("ling_script");
                    my_ling_script.turn = 2;
                }
            }
            rel[1]++;
            // Every 201 frames, spawns one larger mig29 at the centre, with hp 30 and scale 2.
            if (rel[1] > 200)
            {
                rel[1] = 0;
                enemy_position = new Vector3(centr_x, my_gg.transform.position.y, my_camera.transform.position.z + 400);
                my_mig29 = (GameObject)UnityEngine.Object.Instantiate(mig29, enemy_position, Quaternion.identity);
                my_mig29_script = (mig29_script)my_mig29.GetComponent("mig29_script");
                my_mig29_script.hp = 30;
                my_mig29_script.speed = 0.5f;
                my_mig29_script.length = 100;
                my_mig29_script.transform.localScale = new Vector3(2, 2, 2);
            }
        }
        if (step == 4850)
        {
            // Sets a flag on the player's script. This happens once, at exactly step 4850.
            my_gg_script.boss_time = 2;
        }
        if (step > 4900)
        {
            // From step 4901 on, this tag search runs every frame until the level is marked
            // complete.
            GameObject[] all_gunsite = GameObject.FindGameObjectsWithTag("gunsite");
            // Extensions.get_length gives the array's length. The mission ends only when no object
            // tagged "gunsite" is left.
            if (Extensions.get_length(all_gunsite) == 0 && one_complete == 0)
            {
                one_complete = 1;
                GameObject my_mission_complete = (GameObject)UnityEngine.Object.Instantiate(mission_complete, transform.position, transform.rotation);
                mission_complete_script my_mission_complete_script = (mission_complete_script)my_mission_complete.GetComponent("mission_complete_script");
                // Tells the mission-complete object which level was just finished.
                my_mission_complete_script.curr_level = 3;
            }
        }

    }

    public virtual void pause()
    {
        // A disabled MonoBehaviour receives no Update calls, so step and both timers freeze until
        // play is called.
        this.enabled = false;
    }

    public virtual void play()
    {
        // Turns Update back on, and the schedule resumes from the frozen step.
        this.enabled = true;
    }

    public virtual void Main()
    {
    }
}
