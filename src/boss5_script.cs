/*
 * Runs the fifth boss. While any object tagged booth exists it waits; once none remain it spawns
 * the core prefab once. While its z is within camera z + 350, it runs a 500-frame cycle on the
 * core. The cycle moves the core toward lower z and activates it, fires one of three shot
 * patterns, then moves it back and deactivates it. A random enemy wave follows and drifts toward
 * lower z. The core's scale follows its activate flag, and boss5_core_script ends the cycle by
 * clearing core_enable.
 */
using System;
using Random = UnityEngine.Random;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class boss5_script : MonoBehaviour
{
	public Material shell1_mat;

	private float my_x;
	private float my_z;

	public GameObject boss5_blade;

	public GameObject end;
	public GameObject exp;

	public int hp = 5;

	private GameObject my_camera;
	private Vector3 pos;
	private int rel;

	private GameObject my_debug_info;
	private debug_info_script my_debug_info_script;

	private GameObject my_gg;
	private gg_script my_gg_script;
	private int one_gg_load;
	private Vector3 camera_pos;

	private GameObject[] all_booth;

	/// <summary>
	/// Set to 1 when the core spawns and cleared to 0 by boss5_core_script when it dies; the cycle
	/// runs only while it is 1.
	/// </summary>
	public int core_enable;
	/// <summary>
	/// Guards the spawn so the core is created once, even after core_enable returns to 0.
	/// </summary>
	private int one_core_enable;

	/// <summary>
	/// Shot pattern for steps 201–299, cycling 1, 2, 3 across cycles.
	/// </summary>
	private int core_mode = 1;
	public GameObject core;
	private boss5_core_script my_core_script;

	/// <summary>
	/// Spawn point of the core, restored each time the cycle wraps at step 500.
	/// </summary>
	private Vector3 core_start;

	private int step;
	/// <summary>
	/// Kept in 5..20 and copied into the core's uniform scale.
	/// </summary>
	private float core_size = 5;

	public GameObject shell1;
	public GameObject shell2;
	
	private enemy_bullet1_script shell1_script;
	
	public float random_rot;

	public GameObject mig29_2;
	private GameObject my_mig29_2;
	private mig29_2_script my_mig29_2_script;

	public GameObject mig29;
	private GameObject my_mig29;
	private mig29_script my_mig29_script;

	public GameObject bronco;
	private bronco_script bronco_script;

	public GameObject stealth;
	private stealth_script my_stealth_script;

	public GameObject f16;
	private GameObject my_f16;
	private f16_script my_f16_script;

	/// <summary>
	/// Frames since the last spawn of the current wave; it is not reset between cycles.
	/// </summary>
	private int enemy_rel;
	private int enemy_type;

	private GameObject cube1;
	private GameObject cube2;
	private float start_x;
	private float end_x;
	/// <summary>
	/// Midpoint of the cube1–cube2 span; several waves spawn around it.
	/// </summary>
	private float centr_x;

	private Vector3 enemy_position;

	/// <summary>
	/// cube1 and cube2 mark the x limits for spawns; e.g. -100 and 100 give centr_x 0.
	/// </summary>
	public void Start ()
	{
		cube1 = GameObject.Find ("cube1");
		cube2 = GameObject.Find ("cube2");

		start_x = cube1.transform.position.x;
		end_x = cube2.transform.position.x;
		centr_x = start_x + (end_x - start_x)/2;

		my_camera = GameObject.Find ("camera");

		my_debug_info = GameObject.Find ("debug_info");
		my_debug_info_script = my_debug_info.GetComponent("debug_info_script") as debug_info_script;

		camera_pos = my_camera.transform.position;

		// boss5_core_script finds this object by this name to clear core_enable.
		gameObject.name = "boss5";
	}

	public void Update ()
	{
		// gg is looked up once, on the first Update; its y sets spawn heights below.
		if (one_gg_load == 0)
		{
			one_gg_load = 1;
			my_gg = GameObject.Find ("gg");
			my_gg_script = my_gg.GetComponent("gg_script") as gg_script;
		}

		// Booths are searched every frame; the core appears only after all of them are gone.
		all_booth = GameObject.FindGameObjectsWithTag("booth");
		if ((all_booth.Length == 0) && (core_enable == 0) && (one_core_enable == 0))
		{
			// The core starts 40 units above the boss and inactive; its own Start sets scale 5, so
			// it stays hidden until this script grows it.
			GameObject my_core_obj = Instantiate(core, new Vector3(transform.position.x, transform.position.y + 40, transform.position.z), Quaternion.Euler (290,0,-180)) as GameObject;
			my_core_script = my_core_obj.GetComponent("boss5_core_script") as boss5_core_script;
			my_core_script.activate = 0;
			core_start = my_core_script.transform.position;
			one_core_enable = 1;
			core_enable = 1;
		}

		if (transform.position.z < (my_camera.transform.position.z + 350))
		{

		if (core_enable == 1)
		{
			step += 1;

			if (step > 100)
			{
				// Steps 101–199 activate the core; during 101–129 it moves 3 a frame toward lower
				// z, 87 in all.
				if ((step > 100) && (step < 200))
				{
					if (step < 130){
						float tmp_z = my_core_script.transform.position.z - 3;
						Vector3 tmp_pos = my_core_script.transform.position;
						tmp_pos.z = tmp_z;
						my_core_script.transform.position = tmp_pos;
					}
					my_core_script.activate = 1;
				}
			}
			
			if (step > 300)
			{
				
				// Steps 301–399 deactivate the core; during 301–339 it moves back 1.5 a frame,
				// 58.5 in all, and step 500 restores core_start anyway.
				if ((step > 300) && (step < 400))
				{
					if (step < 340){
						float tmp_z = my_core_script.transform.position.z + 1.5f;
						Vector3 tmp_pos = my_core_script.transform.position;
						tmp_pos.z = tmp_z;
						my_core_script.transform.position = tmp_pos;
					}
					my_core_script.activate = 0;
					// Ceil of Random.value*5 gives 1–5; a value of exactly 0 gives 0, which
					// matches no wave.
					if (step == 350) enemy_type = (int)Mathf.Ceil(Random.value * 5);
				}
				// Wrapping to 0 restarts the cycle with the core at its spawn point and resting
				// scale, which hides it.
				if (step == 500) {step = 0; my_core_script.transform.position = core_start; my_core_script.transform.localScale = new Vector3(5,5,5);}

				// Waves spawn during steps 351–499 at camera z + 400 (f16 at 450), 20 above gg
				// except the f16.
				if ((step > 350) && (step < 500))
				{
					if(enemy_type == 1)
					{
						enemy_rel++;
						// enemy_rel > 30 fires every 31 frames; each mig29_2 enters at start_x
						// with turn 1 or at end_x with turn 2.
						if (enemy_rel > 30)
						{
							enemy_rel = 0;
							if (Random.value > 0.5f)
							{
								my_mig29_2 = Instantiate(mig29_2, new Vector3(start_x, my_gg.transform.position.y + 20, my_camera.transform.position.z + 400), Quaternion.Euler (0,0,0)) as GameObject;
								my_mig29_2_script = my_mig29_2.GetComponent("mig29_2_script") as mig29_2_script;
								my_mig29_2_script.turn = 1;
								my_mig29_2_script.hp = 15;
								my_mig29_2.transform.localScale = new Vector3 (1.5f, 1.5f, 1.5f);
							}
							else
							{
								my_mig29_2 = Instantiate(mig29_2, new Vector3(end_x, my_gg.transform.position.y + 20, my_camera.transform.position.z + 400), Quaternion.Euler (0,0,0)) as GameObject;
								my_mig29_2_script = my_mig29_2.GetComponent("mig29_2_script") as mig29_2_script;
								my_mig29_2_script.turn = 2;
								my_mig29_2_script.hp = 15;
								my_mig29_2.transform.localScale = new Vector3 (1.5f, 1.5f, 1.5f);
							}
						}
					}
					
					if (enemy_type == 2) //mig29
					{
						enemy_rel++;
						if (enemy_rel > 40)
						{
							enemy_rel = 0;
							// Three mig29 every 41 frames at centr_x and 50 either side; the
							// middle one is faster and has a shorter length.
							enemy_position = new Vector3(centr_x, my_gg.transform.position.y + 20, my_camera.transform.position.z + 400);
							my_mig29 = Instantiate(mig29, enemy_position, Quaternion.identity) as GameObject;
							my_mig29_script = my_mig29.GetComponent("mig29_script") as mig29_script;
							my_mig29_script.hp = 10;
							my_mig29_script.speed = 0.5f;
							my_mig29_script.length = 100;
							my_mig29_script.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
							
							enemy_position = new Vector3(centr_x -50, my_gg.transform.position.y + 20, my_camera.transform.position.z + 400);
							my_mig29 = Instantiate(mig29, enemy_position, Quaternion.identity) as GameObject;
							my_mig29_script = my_mig29.GetComponent("mig29_script") as mig29_script;
							my_mig29_script.hp = 10;
							my_mig29_script.speed = 0.3f;
							my_mig29_script.length = 130;
							my_mig29_script.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
							
							enemy_position = new Vector3(centr_x +50, my_gg.transform.position.y + 20, my_camera.transform.position.z + 400);
							my_mig29 = Instantiate(mig29, enemy_position, Quaternion.identity) as GameObject;
							my_mig29_script = my_mig29.GetComponent("mig29_script") as mig29_script;
							my_mig29_script.hp = 10;
							my_mig29_script.speed = 0.3f;
							my_mig29_script.length = 130;
							my_mig29_script.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
							
						}
					}
					
					if (enemy_type == 3)//bronco
					{
						enemy_rel++;
						if (enemy_rel > 40)
						{
							enemy_rel = 0;
							// x spans start_x+50 to end_x-50; e.g. limits -100 and 100 give -50 to
							// 50.
							enemy_position = new Vector3(50 + start_x + ((end_x - start_x - 100)*Random.value), my_gg.transform.position.y + 20, my_camera.transform.position.z + 400);
							Instantiate(bronco, enemy_position, Quaternion.Euler (0,0,0));
						}
					}
					
					if (enemy_type == 4) //stealth
					{
						enemy_rel++;
						if (enemy_rel > 30)
						{
							enemy_rel = 0;
							// The random x is then replaced: turn 3 places the stealth up to 100
							// left of start_x, turn 4 up to 100 right of end_x.
							if (Random.value > 0.5f)
							{
								enemy_position = new Vector3(50 + start_x + ((end_x - start_x - 100)*Random.value), my_gg.transform.position.y + 20, my_camera.transform.position.z + 400);
								my_stealth_script = (Instantiate(stealth, enemy_position, Quaternion.Euler (0,0,0))as GameObject).GetComponent("stealth_script") as stealth_script;
								my_stealth_script.turn = 3;
								float tmp_x = start_x - (Random.value*100);
								Vector3 my_pos = my_stealth_script.transform.position;
								my_pos.x = tmp_x;
								my_stealth_script.transform.position = my_pos;
							}
							else
							{
								enemy_position = new Vector3(50 + start_x + ((end_x - start_x - 100)*Random.value), my_gg.transform.position.y + 20, my_camera.transform.position.z + 400);
								my_stealth_script = (Instantiate(stealth, enemy_position, Quaternion.Euler (0,0,0))as GameObject).GetComponent("stealth_script") as stealth_script;
								my_stealth_script.turn = 4;
								
								float tmp_x = end_x + (Random.value*100);
								Vector3 my_pos = my_stealth_script.transform.position;
								my_pos.x = tmp_x;
								my_stealth_script.transform.position = my_pos;
							}
						}
					}
					
					if (enemy_type == 5) //f16
					{
						enemy_rel++;
						if (enemy_rel > 60)
						{
							enemy_rel = 0;
							my_f16_script = (Instantiate(f16, new Vector3(centr_x - 120, my_gg.transform.position.y, my_camera.transform.position.z + 450), Quaternion.Euler(0,0,0))as GameObject).GetComponent("f16_script") as f16_script;
							my_f16_script.speed = 2;
							my_f16_script.angle = 0;
							my_f16_script.hp = 6;
							my_f16_script.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
							
							my_f16_script = (Instantiate(f16, new Vector3(centr_x - 60, my_gg.transform.position.y, my_camera.transform.position.z + 450), Quaternion.Euler(0,0,0))as GameObject).GetComponent("f16_script") as f16_script;
							my_f16_script.speed = 2.5f;
							my_f16_script.angle = 0;
							my_f16_script.hp = 10;
							my_f16_script.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
							
							my_f16_script = (Instantiate(f16, new Vector3(centr_x, my_gg.transform.position.y, my_camera.transform.position.z + 450), Quaternion.Euler(0,0,0))as GameObject).GetComponent("f16_script") as f16_script;
							my_f16_script.speed = 3;
							my_f16_script.angle = 0;
							my_f16_script.hp = 15;
							my_f16_script.transform.localScale = new Vector3(1, 1, 1);
							
							my_f16_script = (Instantiate(f16, new Vector3(centr_x + 60, my_gg.transform.position.y, my_camera.transform.position.z + 450), Quaternion.Euler(0,0,0))as GameObject).GetComponent("f16_script") as f16_script;
							my_f16_script.speed = 2.5f;
							my_f16_script.angle = 0;
							my_f16_script.hp = 10;
							my_f16_script.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
							
							my_f16_script = (Instantiate(f16, new Vector3(centr_x + 120, my_gg.transform.position.y, my_camera.transform.position.z + 450), Quaternion.Euler(0,0,0))as GameObject).GetComponent("f16_script") as f16_script;
							my_f16_script.speed = 2;
							my_f16_script.angle = 0;
							my_f16_script.hp = 6;
							my_f16_script.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
						}
					}
				}
				
				// From step 301 to 500 every object with these five tags, from any wave, moves 0.7
				// toward lower z each frame.
				GameObject[] tmp_all1 = GameObject.FindGameObjectsWithTag("stealth");
				GameObject[] tmp_all2 = GameObject.FindGameObjectsWithTag("mig29");
				GameObject[] tmp_all3 = GameObject.FindGameObjectsWithTag("mig29_2");
				GameObject[] tmp_all4 = GameObject.FindGameObjectsWithTag("bronco");
				GameObject[] tmp_all5 = GameObject.FindGameObjectsWithTag("f16");
				
				// The tag results are joined into one array so a single loop moves them.
				tmp_all1 = (GameObject[])RuntimeServices.AddArrays(typeof(GameObject), tmp_all1, tmp_all2);
				tmp_all1 = (GameObject[])RuntimeServices.AddArrays(typeof(GameObject), tmp_all1, tmp_all3);
				tmp_all1 = (GameObject[])RuntimeServices.AddArrays(typeof(GameObject), tmp_all1, tmp_all4);
				tmp_all1 = (GameObject[])RuntimeServices.AddArrays(typeof(GameObject), tmp_all1, tmp_all5);
				GameObject tmp_gameobject;
				
				foreach (GameObject tmp_each in tmp_all1){
					tmp_gameobject = tmp_each;
					float tmp_z = tmp_gameobject.transform.position.z - 0.7f;
					Vector3 my_pos = tmp_gameobject.transform.position;
					my_pos.z = tmp_z;
					tmp_gameobject.transform.position = my_pos;
				}
			}
			//core_shot
			
			if (step > 200)
			{
				// Shots fire during steps 201–299 from the core's current position.
				if ((step > 200) && (step < 300))
				{
					if (core_mode == 1)
					{
						// On 60% of frames a shell1 spawns with a random whole-degree yaw, scale
						// (2,4,4), shell1_mat and speed 3 to 6.
						if (Random.value > 0.4f)
						{
							shell1_script = (Instantiate(shell1, my_core_script.transform.position, Quaternion.Euler(0, Mathf.Ceil(Random.value * 360), 0)) as GameObject).GetComponent("enemy_bullet1_script") as enemy_bullet1_script;
							shell1_script.transform.localScale = new Vector3(2, 4, 4);
							shell1_script.my_plane.renderer.material = shell1_mat; 
							shell1_script.speed = 3 + Random.value*3;
						}
					}
					if (core_mode == 2)
					{
						// Three shell2 volleys, at steps 220, 240 and 260.
						if (step == 220 || step == 240 || step == 260) Instantiate(shell2, my_core_script.transform.position, Quaternion.Euler(0, Mathf.Ceil(Random.value * 360), 0));
					}
					if (core_mode == 3)
					{
						// At step 201 random_rot is rerolled and four blades spawn at 90-degree
						// yaws.
						if (step == 201){
							random_rot = Random.value;
							Instantiate(boss5_blade, my_core_script.transform.position, Quaternion.Euler(0, 0, 0));
							Instantiate(boss5_blade, my_core_script.transform.position, Quaternion.Euler(0, 90, 0));
							Instantiate(boss5_blade, my_core_script.transform.position, Quaternion.Euler(0, -90, 0));
							Instantiate(boss5_blade, my_core_script.transform.position, Quaternion.Euler(0, 180, 0));
						}
					}
					
					// Advancing at 299 gives the next cycle the next pattern.
					if (step == 299)
					{
						core_mode += 1;
						if (core_mode == 4) core_mode = 1;
					}
				}
				
				
				// Scaling runs from step 201 on: while active, the core grows 0.2 a frame from 5
				// to 20 in 75 frames; while inactive, it shrinks 1 a frame back to 5 in 15.
				if (my_core_script.activate == 1)
				{
					if (my_core_script.transform.localScale.x < 20)
					{
						core_size += 0.2f;
						my_core_script.transform.localScale = new Vector3(core_size, core_size, core_size);
					}
				}
				else
				{
					if (my_core_script.transform.localScale.x > 5)
					{
						core_size -= 1;
						my_core_script.transform.localScale = new Vector3(core_size, core_size, core_size);
					}
				}
				// The clamps keep core_size in 5..20 when a step passes a bound.
				if (core_size > 20) core_size = 20;
				if (core_size < 5) core_size = 5;
			}
		}
		// Scroll speed drops 0.2 a frame to 0 whenever the boss is in range, whether or not the
		// core exists.
		if (my_gg_script.scroll_speed > 0) {
			my_gg_script.scroll_speed = my_gg_script.scroll_speed - 0.2f;
			if (my_gg_script.scroll_speed < 0)my_gg_script.scroll_speed = 0;
		}

		}
	}

	public void pause () { enabled = false;	}
	public void play () { enabled = true; }
}
