/*
 * Scripts level 7's enemy waves on a frame-counted timeline. Update advances step each frame, and
 * fixed step windows decide which enemy prefabs to instantiate, with counters in rel spacing the
 * repeats. Those counters are shared by windows that run one after another. Start takes the spawn
 * edges from the cube1 and cube2 x positions, and the first Update caches the player "gg", whose y
 * every spawn uses, along with a z 400 beyond the camera. There is no boss spawn: at step 3000
 * boss_time is set to 2, and after step 3050 the mission-complete prefab is raised once no
 * "gunsite"-tagged object remains.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class enemy_controller7_script : MonoBehaviour
{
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
    /// <summary>
    /// Frame count since Start or since the player's last death. It is public, so other scripts and
    /// the inspector can read it.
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
    /// Interval counters for the spawn patterns; slots 0 to 2 are used.
    /// </summary>
    private int[] rel;
    private GameObject my_ling;
    private ling_script my_ling_script;
    private GameObject my_mig29_2;
    private mig29_2_script my_mig29_2_script;
    private GameObject my_mig29;
    private mig29_script my_mig29_script;
    private float centr_x;
    /// <summary>
    /// Guards mission complete so it is raised only once; a death reset leaves it set.
    /// </summary>
    private int one_complete;
    private int one_gg_load;
    /// <summary>
    /// rel is allocated at construction, so it is ready before the first Update indexes it.
    /// </summary>
    public enemy_controller7_script() {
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
        // Midpoint between the edges; edges at 700 and 1150 give 925.
        centr_x = start_x + ((end_x - start_x) / 2);
    }

    public virtual void Update()
    {
        // The player is fetched once, on the first frame; an object named "gg" must be present by
        // then, as later frames rely on this cached reference.
        if (one_gg_load == 0)
        {
            one_gg_load = 1;
            my_gg = GameObject.Find("gg");
            my_gg_script = (gg_script)my_gg.GetComponent("gg_script");
        }
        // While dead is 1, step is held at 1. When dead clears, the timeline replays, but rel
        // keeps whatever counts it had.
        if (my_gg_script.dead == 1)
            step = 0;
        step++;
        // Window 1 covers steps 6 to 699. f111 rows come every 91 frames, first at step 96, and
        // f16 pairs every 51 frames, first at step 56.
        if (step > 5 && step < 700)
        {
            rel[0]++;
            if (rel[0] > 90)
            {
                rel[0] = 0;
                // The three f111 stand 30 apart, centred on the camera's x.
                UnityEngine.Object.Instantiate(f111, new Vector3(my_camera.transform.position.x - 30, my_gg.transform.position.y, my_camera.transform.position.z + 400), transform.rotation);
                UnityEngine.Object.Instantiate(f111, new Vector3(my_camera.transform.position.x, my_gg.transform.position.y, my_camera.transform.position.z + 400), transform.rotation);
                UnityEngine.Object.Instantiate(f111, new Vector3(my_camera.transform.position.x + 30, my_gg.transform.position.y, my_camera.transform.position.z + 400), transform.rotation);
            }
            rel[1]++;
            if (rel[1] > 50)
            {
                rel[1] = 0;
                my_f16_script = (f16_script)((GameObject)UnityEngine.Object.Instantiate(f16, new Vector3(start_x, my_gg.transform.position.y, my_camera.transform.position.z + 400), transform.rotation)).GetComponent("f16_script");
                my_f16_script.speed = 2.5f;
                // Ceil of Random.value times 40 is 0 to 40, so the angle is -30 to -70. For
                // example, 0.6 gives -(30 + 24) = -54. The right plane draws a separate positive
                // angle.
                my_f16_script.angle = (int)(-(30 + Mathf.Ceil(UnityEngine.Random.value * 40)));
                my_f16_script.hp = 2;
                my_f16_script.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
                my_f16_script = (f16_script)((GameObject)UnityEngine.Object.Instantiate(f16, new Vector3(end_x, my_gg.transform.position.y, my_camera.transform.position.z + 400), transform.rotation)).GetComponent("f16_script");
                my_f16_script.speed = 2.5f;
                my_f16_script.angle = (int)(30 + Mathf.Ceil(UnityEngine.Random.value * 40));
                my_f16_script.hp = 2;
                my_f16_script.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
            }
        }
        // rel[0] ends window 1 at 57. It continues at step 801 and reaches 91 at step 834, so the
        // first mig29_2 pair comes then and later pairs every 91 frames.
        if (step > 800 && step < 1500)
        {
            rel[0]++;
            if (rel[0] > 90)
            {
                rel[0] = 0;
                my_mig29_2 = (GameObject)UnityEngine.Object.Instantiate(mig29_2, new Vector3(start_x, my_gg.transform.position.y, my_camera.transform.position.z + 400), Quaternion.Euler(0, 0, 0));
                my_mig29_2_script = (mig29_2_script)my_mig29_2.GetComponent("mig29_2_script");
                // turn 1 goes with the left-edge plane and turn 2 with the right; both get hp 6 in
                // place of the prefab's value.
                my_mig29_2_script.turn = 1;
                my_mig29_2_script.hp = 6;
                my_mig29_2 = (GameObject)UnityEngine.Object.Instantiate(mig29_2, new Vector3(end_x, my_gg.transform.position.y, my_camera.transform.position.z + 400), Quaternion.Euler(0, 0, 0));
                my_mig29_2_script = (mig29_2_script)my_mig29_2.GetComponent("mig29_2_script");
                my_mig29_2_script.turn = 2;
                my_mig29_2_script.hp = 6;
            }
            rel[2]++;
            if (rel[2] > 150)
            {
                rel[2] = 0;
                // The random x falls between start_x + 50 and end_x - 50; for example, 750 to
                // 1100.
                enemy_position = new Vector3(50 + start_x + (end_x - start_x - 100) * UnityEngine.Random.value, my_gg.transform.position.y, my_camera.transform.position.z + 400);
                UnityEngine.Object.Instantiate(bronco, enemy_position, Quaternion.identity);
            }
        }
        // Exact match, so the zeppelin is spawned once per pass.
        if (step == 1600)
        {
            UnityEngine.Object.Instantiate(zeppeline, new Vector3(centr_x, my_gg.transform.position.y, my_camera.transform.position.z + 400), transform.rotation);
        }
        // Window 3 covers steps 1801 to 2599. mig29 pairs come every 141 frames and ling pairs
        // every 131, both on counters carried over from the earlier windows.
        if (step > 1800 && step < 2600)
        {
            rel[0]++;
            if (rel[0] > 140)
            {
                rel[0] = 0;
                enemy_position = new Vector3(centr_x - 50, my_gg.transform.position.y, my_camera.transform.position.z + 400);
                my_mig29 = (GameObject)UnityEngine.Object.Instantiate(mig29, enemy_position, Quaternion.identity);
                my_mig29_script = (mig29_script)my_mig29.GetComponent("mig29_script");
                // hp 12, speed 0.5, length 130 and a 1.3 scale overwrite the prefab's mig29_script
                // values.
                my_mig29_script.hp = 12;
                my_mig29_script.speed = 0.5f;
                my_mig29_script.length = 130;
                my_mig29_script.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
                enemy_position = new Vector3(centr_x + 50, my_gg.transform.position.y, my_camera.transform.position.z + 400);
                my_mig29 = (GameObject)UnityEngine.Object.Instantiate(mig29, enemy_position, Quaternion.identity);
                my_mig29_script = (mig29_script)my_mig29.GetComponent("mig29_script");
                my_mig29_script.hp = 12;
                my_mig29_script.speed = 0.5f;
                my_mig29_script.length = 130;
                my_mig29_script.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
            }
            rel[1]++;
            if (rel[1] > 130)
            {
                rel[1] = 0;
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
        if (step == 3000)
        {
            // At step 3000, boss_time is set to 2 on gg_script, which reads it.
            my_gg_script.boss_time = 2;
        }
        if (step > 3050)
        {
            // From step 3051 on, tagged objects are searched every frame until mission complete is
            // raised.
            GameObject[] all_gunsite = GameObject.FindGameObjectsWithTag("gunsite");
            if (Extensions.get_length(all_gunsite) == 0 && one_complete == 0)
            {
                one_complete = 1;
                GameObject my_mission_complete = (GameObject)UnityEngine.Object.Instantiate(mission_complete, transform.position, transform.rotation);
                mission_complete_script my_mission_complete_script = (mission_complete_script)my_mission_complete.GetComponent("mission_complete_script");
                // curr_level is set right after Instantiate, which is after the new object's Awake
                // but before its Start runs.
                my_mission_complete_script.curr_level = 7;
            }
        }
    }

    public virtual void pause()
    {
        // Disabling the component stops Unity from calling Update, freezing step and rel until
        // play.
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
