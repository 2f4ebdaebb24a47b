/*
 * Picks the next background track from a rotation saved in PlayerPrefs and spawns one of three
 * helicopter prefabs at the camera's position, chosen by a saved index. It also works out a level
 * number from which enemy-controller object exists in the scene, offset by game mode. Each frame
 * it reads flags on the spawned helicopter's gg_script to restart the track, cross-fade to the
 * boss track, fade out on boss end or death, and mute at one invisibility value. It also fades out
 * a full-screen load image. Update dereferences my_helic_script, which only Start assigns.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[System.Serializable]
public class gg_creater_script : MonoBehaviour
{
    public GameObject helic1;
    public GameObject helic2;
    public GameObject helic3;
    /// <summary>
    /// One-based: a saved "current_helic" of "0" gives 1.
    /// </summary>
    private int curr_helicopter;
    private GameObject my_camera;
    private GameObject my_helic;
    private gg_script my_helic_script;
    public AudioClip[] all_mus;
    public AudioClip mus_boss;
    private string curr_mus;
    /// <summary>
    /// Index of the track chosen in Start, reused by Update to restart that same track.
    /// </summary>
    private int pre_mus;
    /// <summary>
    /// Frame counter that limits the isPlaying check to every eleventh frame.
    /// </summary>
    private int sound_rel;
    /// <summary>
    /// Frames since boss_time became 1; drives the fade-out, clip switch and fade-in schedule.
    /// </summary>
    private int boss_mus_step;
    private int boss_mus_rel;
    public Texture2D load_image;
    /// <summary>
    /// Opacity of load_image, starting at 1 and dropping 0.03 per frame, so the image is gone after
    /// about 34 frames.
    /// </summary>
    private float alpha;
    public int find_curr_level;

    public gg_creater_script()
    {
        this.all_mus = new AudioClip[4];
        this.alpha = 1f;
        return;
    }

    public virtual void Start()
    {
        Dictionary<string, string> helic_report_1;
        Dictionary<string, string> helic_report_2;
        Dictionary<string, string> helic_report_3;
        this.curr_mus = PlayerPrefs.GetString("curr_mus");
        // GetString returns an empty string for a key never saved, so the first run starts at
        // track 0.
        if (this.curr_mus == string.Empty)
        {
            this.curr_mus = "0";
        }
        this.pre_mus = (int)UnityScript.Lang.UnityBuiltins.parseFloat(this.curr_mus);
        this.audio.clip = this.all_mus[(int)UnityScript.Lang.UnityBuiltins.parseFloat(this.curr_mus)];
        if (UnityScript.Lang.UnityBuiltins.parseFloat(PlayerPrefs.GetString("music_enabled")) == 1f)
        {
            this.audio.Play();
        }
        // Stores the next index for the following scene, e.g. with 4 tracks, playing track 3
        // stores "4", which wraps to "0" below.
        this.curr_mus = (UnityScript.Lang.UnityBuiltins.parseFloat(this.curr_mus) + 1f).ToString();
        if (UnityScript.Lang.UnityBuiltins.parseFloat(this.curr_mus) == this.all_mus.Length)
        {
            this.curr_mus = "0";
        }
        PlayerPrefs.SetString("curr_mus", this.curr_mus);
        this.my_camera = GameObject.Find("camera");
        // The saved index is zero-based, so "2" selects helic3; any other value matches no branch
        // and leaves my_helic_script null.
        this.curr_helicopter = (int)(1f + UnityScript.Lang.UnityBuiltins.parseFloat(PlayerPrefs.GetString("current_helic")));
        if (this.curr_helicopter == 1)
        {
            this.my_helic = (GameObject)Instantiate(this.helic1, this.my_camera.transform.position, this.transform.rotation);
            this.my_helic_script = this.my_helic.GetComponent("gg_script") as gg_script;
            // The spawned object is named "gg" whichever prefab was used.
            this.my_helic_script.gameObject.name = "gg";
            helic_report_1 = new Dictionary<string, string>();
            helic_report_1.Add("Helicopter", "1");
        }
        if (this.curr_helicopter == 2)
        {
            this.my_helic = (GameObject)Instantiate(this.helic2, this.my_camera.transform.position, this.transform.rotation);
            this.my_helic_script = this.my_helic.GetComponent("gg_script") as gg_script;
            this.my_helic_script.gameObject.name = "gg";
            helic_report_2 = new Dictionary<string, string>();
            helic_report_2.Add("Helicopter", "2");
        }
        if (this.curr_helicopter == 3)
        {
            this.my_helic = (GameObject)Instantiate(this.helic3, this.my_camera.transform.position, this.transform.rotation);
            this.my_helic_script = this.my_helic.GetComponent("gg_script") as gg_script;
            this.my_helic_script.gameObject.name = "gg";
            helic_report_3 = new Dictionary<string, string>();
            helic_report_3.Add("Helicopter", "3");
        }
        Destroy(GameObject.Find("menu_music"));
        // The checks run in order, so if several controllers exist the highest number wins; with
        // none the level stays 0.
        if (GameObject.Find("1enemy_controller1") != null)
        {
            this.find_curr_level = 1;
        }
        if (GameObject.Find("1enemy_controller2") != null)
        {
            this.find_curr_level = 2;
        }
        if (GameObject.Find("1enemy_controller3") != null)
        {
            this.find_curr_level = 3;
        }
        if (GameObject.Find("1enemy_controller4") != null)
        {
            this.find_curr_level = 4;
        }
        if (GameObject.Find("1enemy_controller5") != null)
        {
            this.find_curr_level = 5;
        }
        if (GameObject.Find("1enemy_controller6") != null)
        {
            this.find_curr_level = 6;
        }
        if (GameObject.Find("1enemy_controller7") != null)
        {
            this.find_curr_level = 7;
        }
        if (GameObject.Find("1enemy_controller8") != null)
        {
            this.find_curr_level = 8;
        }
        if (GameObject.Find("1enemy_controller9") != null)
        {
            this.find_curr_level = 9;
        }
        if (GameObject.Find("1enemy_controller10") != null)
        {
            this.find_curr_level = 10;
        }
        float game_mode = UnityScript.Lang.UnityBuiltins.parseFloat(PlayerPrefs.GetString("game_mode"));
        // Mode 2 adds 10 and mode 3 adds 20, e.g. controller 4 in mode 3 gives 24; other modes add
        // nothing.
        if (game_mode == 2f)
        {
            this.find_curr_level = this.find_curr_level + 10;
        }
        if (game_mode == 3f)
        {
            this.find_curr_level = this.find_curr_level + 20;
        }
        Dictionary<string, string> level_report = new Dictionary<string, string>();
        level_report.Add("Level", this.find_curr_level.ToString());
        return;
    }

    public virtual void Update()
    {
        // All music handling is skipped when the helicopter reports music disabled, but the image
        // fade below still runs.
        if (this.my_helic_script.music_enabled == 1)
        {
            if (this.my_helic_script.boss_time == 0)
            {
                this.sound_rel = this.sound_rel + 1;
                if (this.sound_rel > 10)
                {
                    this.sound_rel = 0;
                    if (!this.audio.isPlaying)
                    {
                        this.audio.clip = this.all_mus[this.pre_mus];
                        this.audio.Play();
                    }
                }
            }
            if (this.my_helic_script.boss_time == 1)
            {
                this.boss_mus_step = this.boss_mus_step + 1;
                // Lowers volume by 0.05 per frame for steps 1 to 49; the 0.01 rise at the end of
                // Update also runs, so the net drop is about 0.04 per frame.
                if (this.boss_mus_step < 50 && !(this.audio.volume <= 0f))
                {
                    this.audio.volume = this.audio.volume - 0.05f;
                }
                // On exactly the fiftieth frame the boss clip replaces the level track.
                if (this.boss_mus_step == 50)
                {
                    this.audio.clip = this.mus_boss;
                    this.audio.Play();
                }
                if (this.boss_mus_step > 50)
                {
                    // After the switch, volume rises back to 1, and the boss clip is restarted
                    // whenever it has stopped, checked every eleventh frame.
                    if (!(this.audio.volume >= 1f))
                    {
                        this.audio.volume = this.audio.volume + 0.05f;
                    }
                    this.boss_mus_rel = this.boss_mus_rel + 1;
                    if (this.boss_mus_rel > 10)
                    {
                        this.boss_mus_rel = 0;
                        if (!this.audio.isPlaying)
                        {
                            this.audio.clip = this.mus_boss;
                            this.audio.Play();
                        }
                    }
                }
            }
            // A boss_time of 2 or death cuts volume by 0.5 per frame, reaching silence in about
            // two frames.
            if (this.my_helic_script.boss_time == 2 || this.my_helic_script.dead == 1)
            {
                if (!(this.audio.volume <= 0f))
                {
                    this.audio.volume = this.audio.volume - 0.5f;
                }
            }
            // An invisibility value of 199 forces silence; otherwise volume creeps up by 0.01 per
            // frame, countering the fades above.
            if (this.my_helic_script.invisibility == 199)
            {
                this.audio.volume = 0f;
            } else if (!(this.audio.volume >= 1f)) {
                this.audio.volume = this.audio.volume + 0.01f;
            }
        }
        if (!(this.alpha <= 0f))
        {
            this.alpha -= 0.03f;
        }
        return;
    }

    public virtual void pause()
    {
        // Disabling the component stops both Update and OnGUI until play re-enables it.
        this.enabled = false;
        return;
    }

    public virtual void play()
    {
        this.enabled = true;
        return;
    }

    public virtual void OnGUI()
    {
        if (!(this.alpha <= 0f))
        {
            // Full-screen draw tinted only by alpha, so the image fades without changing colour.
            GUI.color = new Color(1f, 1f, 1f, this.alpha);
            GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), this.load_image);
        }
        return;
    }

    public virtual void OnApplicationFocus(System.Boolean focus)
    {
        return;
    }

    public virtual void Main()
    {
        return;
    }
}
