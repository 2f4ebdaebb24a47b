/*
 * Drives the timed enemy waves for one level. Start reads the horizontal play bounds from the
 * objects named cube1 and cube2 and computes their midpoint. Each Update advances the step clock
 * and spawns enemy prefabs at the player's height, ahead of the camera. Within each step window,
 * the rel array's frame counters space out the spawns. After the waves it spawns a zeppeline, sets
 * boss time on the player's gg_script, and then spawns the boss. pause and play freeze and resume
 * the schedule by toggling the component.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class enemy_controller10_script : MonoBehaviour
{
	public GameObject mission_complete;
	public GameObject boss;
	public GameObject bonus_gun;
	public GameObject zeppeline;
	public GameObject ling;
	public GameObject f16;
	public GameObject mig29;
	public GameObject bronco;
	internal bronco_script my_bronco_script;
	public GameObject stealth;
	public GameObject train1;
	public GameObject train2;
	internal stealth_script my_stealth_script;
	public GameObject f111;
	public GameObject mig29_2;
	internal f16_script my_f16_script;
	internal GameObject my_f16;
	/// <summary>
	/// Schedule clock counted in frames. It advances only while the player scrolls faster than 0.5,
	/// and the player's death resets it. The exact-value checks at 2800, 2900 and 3000 need it to
	/// move by one per frame.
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
	/// Cooldown counters, with ten slots allocated in the constructor; this class uses indices 0
	/// and 1. They are never cleared between windows or on death, so a window can open with a
	/// counter already part-way to its threshold.
	/// </summary>
	internal int[] rel;
	internal GameObject my_ling;
	internal ling_script my_ling_script;
	internal GameObject my_mig29_2;
	internal mig29_2_script my_mig29_2_script;
	internal GameObject my_mig29;
	internal mig29_script my_mig29_script;
	public GameObject kosmo;
	internal int l;
	internal float centr_x;
	internal int one_complete;
	/// <summary>
	/// Flag that keeps the gg lookup to the first Update only.
	/// </summary>
	internal int one_gg_load;
	internal GameObject my_f111;
	internal f111_script my_f111_script;
	public enemy_controller10_script()
	{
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
		// Midpoint of the bounds: with start_x at -100 and end_x at 100, centr_x is -100 + 200 / 2
		// = 0.
		centr_x = start_x + (end_x - start_x) / 2;
	}

	public virtual void Update()
	{
		// The player is looked up once, on the first Update, and then cached for every later
		// frame.
		if (one_gg_load == 0)
		{
			one_gg_load = 1;
			my_gg = GameObject.Find("gg");
			my_gg_script = RuntimeServices.Coerce<gg_script>(my_gg.GetComponent("gg_script"));
		}
		// Death rewinds the schedule. Because the increment comes after this, a scrolling frame
		// after death leaves step at 1.
		if (my_gg_script.dead == 1)
		{
			step = 0;
		}
		// The clock holds while scroll_speed is 0.5 or less, so the waves wait with the scroll.
		if (!(my_gg_script.scroll_speed <= 0.5f))
		{
			step++;
		}
		// The counter has to reach 101 before the test passes, so a mig29 trio spawns every 101
		// frames. The three planes sit at the centre and 50 units to either side, 400 ahead of the
		// camera, each with its own speed, length and scale.
		if (100 < step && step < 500)
		{
			rel[0] = rel[0] + 1;
			if (100 < rel[0])
			{
				rel[0] = 0;
				enemy_position = new Vector3(centr_x, my_gg.transform.position.y, my_camera.transform.position.z + 400f);
				my_mig29 = (GameObject)UnityEngine.Object.Instantiate(mig29, enemy_position, Quaternion.identity);
				my_mig29_script = RuntimeServices.Coerce<mig29_script>(my_mig29.GetComponent("mig29_script"));
				my_mig29_script.hp = 20;
				my_mig29_script.speed = 0.5f;
				my_mig29_script.length = 100;
				my_mig29_script.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
				enemy_position = new Vector3(centr_x - 50, my_gg.transform.position.y, my_camera.transform.position.z + 400f);
				my_mig29 = (GameObject)UnityEngine.Object.Instantiate(mig29, enemy_position, Quaternion.identity);
				my_mig29_script = RuntimeServices.Coerce<mig29_script>(my_mig29.GetComponent("mig29_script"));
				my_mig29_script.hp = 20;
				my_mig29_script.speed = 0.3f;
				my_mig29_script.length = 130;
				my_mig29_script.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
				enemy_position = new Vector3(centr_x + 50, my_gg.transform.position.y, my_camera.transform.position.z + 400f);
				my_mig29 = (GameObject)UnityEngine.Object.Instantiate(mig29, enemy_position, Quaternion.identity);
				my_mig29_script = RuntimeServices.Coerce<mig29_script>(my_mig29.GetComponent("mig29_script"));
				my_mig29_script.hp = 20;
				my_mig29_script.speed = 0.3f;
				my_mig29_script.length = 130;
				my_mig29_script.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
			}
			rel[1] = rel[1] + 1;
			// Running alongside, every 61 frames two small f16 spawn 100 units either side of
			// centre and 350 ahead, using this controller's rotation.
			if (60 < rel[1])
			{
				rel[1] = 0;
				my_f16_script = RuntimeServices.Coerce<f16_script>(((GameObject)UnityEngine.Object.Instantiate(f16, new Vector3(centr_x - 100, my_gg.transform.position.y, my_camera.transform.position.z + 350f), this.transform.rotation)).GetComponent("f16_script"));
				my_f16_script.speed = 2;
				my_f16_script.angle = 0;
				my_f16_script.hp = 14;
				my_f16_script.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
				my_f16_script = RuntimeServices.Coerce<f16_script>(((GameObject)UnityEngine.Object.Instantiate(f16, new Vector3(centr_x + 100, my_gg.transform.position.y, my_camera.transform.position.z + 350f), this.transform.rotation)).GetComponent("f16_script"));
				my_f16_script.speed = 2;
				my_f16_script.angle = 0;
				my_f16_script.hp = 14;
				my_f16_script.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
			}
		}
		// One kosmo every 101 frames at a random x kept 100 units inside each bound. With start_x
		// 0 and end_x 400, x = 100 + 200 * Random.value, which lies between 100 and 300.
		if (600 < step && step < 1000)
		{
			rel[0] = rel[0] + 1;
			if (100 < rel[0])
			{
				rel[0] = 0;
				enemy_position = new Vector3(100f + start_x + (end_x - start_x - 200f) * UnityEngine.Random.value, my_gg.transform.position.y, my_camera.transform.position.z + 400f);
				UnityEngine.Object.Instantiate(kosmo, enemy_position, Quaternion.Euler(0f, 0f, 0f));
			}
		}
		if (1600 < step && step < 2100)
		{
			rel[0] = rel[0] + 1;
			if (70 < rel[0])
			{
				rel[0] = 0;
				// About half of these spawns are a ling and the rest a bronco. A second draw picks
				// the ling's edge: turn 1 from start_x or turn 2 from end_x.
				if (!(UnityEngine.Random.value <= 0.5f))
				{
					if (!(UnityEngine.Random.value <= 0.5f))
					{
						enemy_position = new Vector3(start_x, my_gg.transform.position.y, my_camera.transform.position.z + 400f);
						my_ling = (GameObject)UnityEngine.Object.Instantiate(ling, enemy_position, Quaternion.identity);
						my_ling_script = RuntimeServices.Coerce<ling_script>(my_ling.GetComponent("ling_script"));
						my_ling_script.turn = 1;
						my_ling_script.hp = 15;
					}
					else
					{
						enemy_position = new Vector3(end_x, my_gg.transform.position.y, my_camera.transform.position.z + 400f);
						my_ling = (GameObject)UnityEngine.Object.Instantiate(ling, enemy_position, Quaternion.identity);
						my_ling_script = RuntimeServices.Coerce<ling_script>(my_ling.GetComponent("ling_script"));
						my_ling_script.turn = 2;
						my_ling_script.hp = 15;
					}
				}
				else
				{
					// The bronco's random x is kept 50 units inside each bound.
					enemy_position = new Vector3(50f + start_x + (end_x - start_x - 100f) * UnityEngine.Random.value, my_gg.transform.position.y, my_camera.transform.position.z + 400f);
					UnityEngine.Object.Instantiate(bronco, enemy_position, Quaternion.Euler(0f, 0f, 0f));
				}
			}
		}
		// Set pieces fire on exact step values, on the frame where step equals the number.
		if (step == 2800)
		{
			UnityEngine.Object.Instantiate(zeppeline, new Vector3(centr_x, my_gg.transform.position.y, my_camera.transform.position.z + 400f), this.transform.rotation);
		}
		if (step == 2900)
		{
			my_gg_script.boss_time = 1;
		}
		if (step == 3000)
		{
			// The boss spawns at a fixed y instead of the player's height, 550 ahead of the
			// camera, turned 180 degrees about y.
			enemy_position = new Vector3(centr_x, -52.01974f, my_camera.transform.position.z + 550f);
			UnityEngine.Object.Instantiate(boss, enemy_position, Quaternion.Euler(0f, 180f, 0f));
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
