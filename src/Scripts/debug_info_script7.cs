/*
 * Builds a debug text overlay each frame showing the enemy controller's step, the z position of
 * gg, and how many active objects carry each of twelve tags. Start caches the controller named
 * 1enemy_controller7. On its first call, Update looks up gg, and on every call it rebuilds my_text
 * from fresh tag searches. OnGUI draws my_text as a label.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class debug_info_script7 : MonoBehaviour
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
	
	private enemy_controller7_script my_enemy_controller_script;
	
	private GameObject my_gg;
	
	private gg_script my_gg_script;
	
	private int one_gg_load;
	
	public virtual void Start()
	{
		my_enemy_controller = GameObject.Find("1enemy_controller7");
		my_enemy_controller_script = my_enemy_controller.GetComponent("enemy_controller7_script") as enemy_controller7_script;
	}
	
	public virtual void Update()
	{
		// one_gg_load becomes 1 after the first Update, so gg is looked up only once, and it only
		// has to exist by the first frame.
		if (one_gg_load == 0)
		{
			one_gg_load = 1;
			my_gg = GameObject.Find("gg");
			my_gg_script = my_gg.GetComponent("gg_script") as gg_script;
		}
		// Every count is recomputed each frame, and a tag with no active objects gives 0.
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
		// Output has one line per entry, for example "step: 3 Z: 120.5" followed by "tank1: 2".
		// Truck is searched before gunsite but printed after it, as the last line.
		my_text = string.Empty;
		my_text = my_text + "step: " + my_enemy_controller_script.step + " Z: " + my_gg.transform.position.z;
		my_text += "\n";
		my_text = my_text + "tank1: " + all_tank1.Length;
		my_text += "\n";
		my_text = my_text + "tank2: " + all_tank2.Length;
		my_text += "\n";
		my_text = my_text + "f16: " + all_f16.Length;
		my_text += "\n";
		my_text = my_text + "ling: " + all_ling.Length;
		my_text += "\n";
		my_text = my_text + "mig29: " + all_mig29.Length;
		my_text += "\n";
		my_text = my_text + "bronco: " + all_bronco.Length;
		my_text += "\n";
		my_text = my_text + "stealth: " + all_stealth.Length;
		my_text += "\n";
		my_text = my_text + "f111: " + all_f111.Length;
		my_text += "\n";
		my_text = my_text + "mig29_2: " + all_mig29_2.Length;
		my_text += "\n";
		my_text = my_text + "tank3: " + all_tank3.Length;
		my_text += "\n";
		my_text = my_text + "gunsite: " + all_gunsite.Length;
		my_text += "\n";
		my_text = my_text + "truck: " + all_truck.Length;
	}
	
	public virtual void OnGUI()
	{
		// Drawn at x 0, y 90, 500 pixels wide, using my_font's style.
		GUI.Label(new Rect(0f, 90f, 500f, Screen.width), my_text, my_font);
	}
}
