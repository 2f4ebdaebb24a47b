/*
 * Runs the ending after the boss: it stores game_completed in PlayerPrefs, fades a full-screen
 * white texture out, slows gg_script.scroll_speed to zero, and after 250 frames spawns the
 * mission_complete prefab with curr_level 10.
 */
using System;
using System.Collections.Generic;
using Random = UnityEngine.Random;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class boss5_end_script : MonoBehaviour
{
	public Texture2D white;
	private float alpha = 1;
	private int start_draw = 1;
	
	private GameObject my_gg;
	private gg_script my_gg_script;

	private int step;
	public GameObject mission_complete;

	public void Start ()
	{
		my_gg = GameObject.Find ("gg");
		my_gg_script = my_gg.GetComponent("gg_script") as gg_script;

		PlayerPrefs.SetString("game_completed", "1");
	}

	public void Update ()
	{
		// Alpha falls 0.005 a frame, so the white cover lasts about 200 frames before OnGUI stops
		// drawing it.
		if (alpha > 0) alpha -= 0.005f;
		else start_draw = 0;

		if (my_gg_script.scroll_speed > 0) {
			my_gg_script.scroll_speed = my_gg_script.scroll_speed - 0.2f;
			if (my_gg_script.scroll_speed < 0)my_gg_script.scroll_speed = 0;
		}

		step = step +1;
		// step keeps counting past 250, so mission_complete is created once.
		if (step == 250)
		{
			Dictionary<string,string> parameters = new Dictionary<string,string>();
			string tmp_mode = null;
			// Modes 1 to 3 map to difficulty names; any other value stores null in the dictionary.
			if (PlayerPrefs.GetString("game_mode") == "1") tmp_mode = "novice";
			if (PlayerPrefs.GetString("game_mode") == "2") tmp_mode = "major";
			if (PlayerPrefs.GetString("game_mode") == "3") tmp_mode = "core";
			parameters.Add("difficulty", tmp_mode);

			GameObject my_mission_complete = Instantiate(mission_complete, transform.position, transform.rotation) as GameObject;
			mission_complete_script my_mission_complete_script = my_mission_complete.GetComponent("mission_complete_script") as mission_complete_script;
			my_mission_complete_script.curr_level = 10;
		}
	}


	public void pause () { enabled = false; }
	public void play () { enabled = true; }

	public void OnGUI ()
	{
		if (start_draw == 1)
		{
			GUI.color = new Color(1, 1, 1, alpha);
			GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), white);
		}
	}
}
