/*
 * Builds a debug text overlay each frame. Start caches the component of the object named
 * "1enemy_controller5", and the first Update caches the "gg" object. Each Update then re-queries
 * twelve tags and rebuilds my_text from the controller's step, gg's Z position and the count of
 * objects per tag. OnGUI only draws the result.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class debug_info_script5 : MonoBehaviour
{
    public GUIStyle my_font;

    public string my_text;

    private GameObject[] all_tank1;

    private GameObject[] all_tank2;

    private GameObject[] all_f16;

    private GameObject[] all_ling;

    private GameObject[] all_mig29;

    private GameObject[] all_bronco;

    private GameObject[] all_stealth;

    private GameObject[] all_f111;

    private GameObject[] all_mig29_2;

    private GameObject[] all_tank3;

    private GameObject[] all_truck;

    private GameObject[] all_gunsite;

    private GameObject my_enemy_controller;

    private enemy_controller5_script my_enemy_controller_script;

    private GameObject my_gg;

    private gg_script my_gg_script;

    private int one_gg_load;

    public virtual void  Start ()
    {
        // If no object has this exact name, Find returns null and GetComponent throws, so
        // my_enemy_controller_script stays unset and each Update fails when it reads step.
        my_enemy_controller = GameObject.Find("1enemy_controller5");
        my_enemy_controller_script = my_enemy_controller.GetComponent("enemy_controller5_script") as enemy_controller5_script;
    }

    public virtual void  Update ()
    {
        // The flag is 0 only on the first Update, so "gg" is looked up once and reused afterwards.
        if (one_gg_load == 0)
        {
            one_gg_load = 1;
            my_gg = GameObject.Find("gg");
            my_gg_script = my_gg.GetComponent("gg_script") as gg_script;
        }
        // These run every frame, so the counts follow the objects currently active with each tag;
        // no matches gives an empty array and a count of 0.
        all_tank1 = GameObject.FindGameObjectsWithTag("tank1");
        all_tank2 = GameObject.FindGameObjectsWithTag("tank2");
        all_f16 = GameObject.FindGameObjectsWithTag("f16");
        all_ling = GameObject.FindGameObjectsWithTag("ling");
        all_mig29 = GameObject.FindGameObjectsWithTag("mig29");
        all_bronco = GameObject.FindGameObjectsWithTag("bronco");
        all_stealth = GameObject.FindGameObjectsWithTag("stealth");
        all_f111 = GameObject.FindGameObjectsWithTag("f111");
        all_mig29_2 = GameObject.FindGameObjectsWithTag("mig29_2");
        all_tank3 = GameObject.FindGameObjectsWithTag("tank3");
        all_truck = GameObject.FindGameObjectsWithTag("truck");
        all_gunsite = GameObject.FindGameObjectsWithTag("gunsite");
        // Clearing first prevents text from accumulating between frames.
        my_text = string.Empty;
        // For example, step 2 with gg at z 10.5 gives "step: 2 Z: 10.5".
        my_text = this.my_text + RuntimeServices.op_Addition(RuntimeServices.op_Addition("step: ", my_enemy_controller_script.step.ToString()), " Z: ") + my_gg.transform.position.z.ToString();
        my_text = my_text + "\n";
        // Each later line reads "tag: count", so one tank1 object gives "tank1: 1"; newlines go
        // between the 13 lines, and none follows the last.
        my_text = my_text + RuntimeServices.op_Addition("tank1: ", Extensions.get_length(all_tank1).ToString());
        my_text = my_text + "\n";
        my_text = my_text + RuntimeServices.op_Addition("tank2: ", Extensions.get_length(all_tank2).ToString());
        my_text = my_text + "\n";
        my_text = my_text + RuntimeServices.op_Addition("f16: ", Extensions.get_length(all_f16).ToString());
        my_text = my_text + "\n";
        my_text = my_text + RuntimeServices.op_Addition("ling: ", Extensions.get_length(all_ling).ToString());
        my_text = my_text + "\n";
        my_text = my_text + RuntimeServices.op_Addition("mig29: ", Extensions.get_length(all_mig29).ToString());
        my_text = my_text + "\n";
        my_text = my_text + RuntimeServices.op_Addition("bronco: ", Extensions.get_length(all_bronco).ToString());
        my_text = my_text + "\n";
        my_text = my_text + RuntimeServices.op_Addition("stealth: ", Extensions.get_length(all_stealth).ToString());
        my_text = my_text + "\n";
        my_text = my_text + RuntimeServices.op_Addition("f111: ", Extensions.get_length(all_f111).ToString());
        my_text = my_text + "\n";
        my_text = my_text + RuntimeServices.op_Addition("mig29_2: ", Extensions.get_length(all_mig29_2).ToString());
        my_text = my_text + "\n";
        my_text = my_text + RuntimeServices.op_Addition("tank3: ", Extensions.get_length(all_tank3).ToString());
        my_text = my_text + "\n";
        my_text = my_text + RuntimeServices.op_Addition("gunsite: ", Extensions.get_length(all_gunsite).ToString());
        my_text = my_text + "\n";
        my_text = my_text + RuntimeServices.op_Addition("truck: ", Extensions.get_length(all_truck).ToString());
    }

    public virtual void  OnGUI ()
    {
        // The label sits at x 0, y 90, is 500 wide, takes its height from Screen.width and uses
        // my_font for styling.
        GUI.Label(new Rect(0.0f, 90.0f, 500.0f, Screen.width), my_text, my_font);
    }

    public virtual void  Main ()
    {
    }
}
