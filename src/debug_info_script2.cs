/*
 * Displays debug counts for the scene that uses the second enemy controller. The counts are the
 * controller's step, the z position of "gg", and the number of live objects under each of twelve
 * tags. Start resolves both "gg" and "1enemy_controller2" together. Update then searches for every
 * tag and rebuilds my_text on each frame. OnGUI paints my_text as a label.
 */
using UnityEngine;

public class debug_info_script2 : MonoBehaviour {
    public GUIStyle my_font;
    public string my_text;

    /// <summary>
    /// These hold fresh search results on every frame; only their Length values reach the text.
    /// </summary>
    GameObject[] all_tank1;
    GameObject[] all_tank2;
    GameObject[] all_f16;
    GameObject[] all_ling;
    GameObject[] all_mig29;
    GameObject[] all_bronco;
    GameObject[] all_stealth;
    GameObject[] all_f111;
    GameObject[] all_mig29_2;
    GameObject[] all_tank3;
    GameObject[] all_truck;
    GameObject[] all_gunsite;



    GameObject my_enemy_controller;
    enemy_controller2_script my_enemy_controller_script;

    GameObject my_gg;
    gg_script my_gg_script;



    // Use this for initialization
    public void Start()
    {

        // "gg" is looked up here in Start rather than in the first Update, so it must already
        // exist when this script starts.
        my_gg = GameObject.Find("gg");
        my_gg_script = my_gg.GetComponent("gg_script") as gg_script;
        my_enemy_controller = GameObject.Find("1enemy_controller2");
        // Supplies the step value for the first text line, so the controller object and its
        // component must both be present.
        my_enemy_controller_script = my_enemy_controller.GetComponent("enemy_controller2_script") as enemy_controller2_script;

       

    }

    // Update is called once per frame
    public void Update()
    {

        // Twelve tag searches run on every frame. A tag that is not defined makes Unity throw, and
        // the text is then not rebuilt.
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






        my_text = "";
        // Begins the text with the step and the z value; the empty assignment above is replaced
        // immediately.
        my_text = "step: " + my_enemy_controller_script.step.ToString() + " Z: " + my_gg.transform.position.z.ToString();
        my_text += "\n";

        // Appends one line per tag in a fixed order, with gunsite before truck. The last line has
        // no newline after it.
        my_text = my_text + "tank1: " + all_tank1.Length.ToString();
        my_text += "\n";
        my_text = my_text + "tank2: " + all_tank2.Length.ToString();
        my_text += "\n";
        my_text = my_text + "f16: " + all_f16.Length.ToString();
        my_text += "\n";
        my_text = my_text + "ling: " + all_ling.Length.ToString();
        my_text += "\n";
        my_text = my_text + "mig29: " + all_mig29.Length.ToString();
        my_text += "\n";
        my_text = my_text + "bronco: " + all_bronco.Length.ToString();
        my_text += "\n";
        my_text = my_text + "stealth: " + all_stealth.Length.ToString();
        my_text += "\n";

        my_text = my_text + "f111: " + all_f111.Length.ToString();
        my_text += "\n";
        my_text = my_text + "mig29_2: " + all_mig29_2.Length.ToString();
        my_text += "\n";
        my_text = my_text + "tank3: " + all_tank3.Length.ToString();
        my_text += "\n";
        my_text = my_text + "gunsite: " + all_gunsite.Length.ToString();
        my_text += "\n";
        my_text = my_text + "truck: " + all_truck.Length.ToString();





    }

    public void OnGUI()
    {
        
        // The label sits 90 pixels down and is 500 wide, with Screen.width used as its height.
        GUI.Label(new Rect(0, 90, 500, Screen.width), my_text, my_font);

    }
    public void Main() { }
}
