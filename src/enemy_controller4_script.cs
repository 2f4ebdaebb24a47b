/*
 * Runs a level's enemy schedule by counting Update calls in step and spawning prefabs while step
 * sits inside fixed windows. Start takes the horizontal spawn band from the x positions of the
 * scene objects cube1 and cube2, and finds the camera. Every spawn uses the player's (gg) current
 * y and a depth fixed ahead of the camera. Two slots of rel act as interval timers that all
 * windows share. A player death sends step back to the start, and the schedule ends by setting
 * boss_time on gg and spawning the boss at step 5000.
 */
using System;

[Serializable]
public class enemy_controller4_script : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject mission_complete;
	/// <summary>
	/// Prefabs spawned by Update; each is cloned with Instantiate and, for some, its script fields
	/// are set right after.
	/// </summary>
	public UnityEngine.GameObject boss;
	public UnityEngine.GameObject bonus_gun;
	public UnityEngine.GameObject zeppeline;
	public UnityEngine.GameObject ling;
	public UnityEngine.GameObject f16;
	public UnityEngine.GameObject mig29;
	public UnityEngine.GameObject bronco;
	public UnityEngine.GameObject stealth;
	public UnityEngine.GameObject f111;
	public UnityEngine.GameObject mig29_2;
	private f16_script my_f16_script;
	private UnityEngine.GameObject my_f16;
	/// <summary>
	/// Counts Update calls since the level began or since the last player death; every wave is
	/// keyed to its value, so the schedule is measured in frames, not seconds.
	/// </summary>
	public int step;
	private UnityEngine.GameObject cube1;
	private UnityEngine.GameObject cube2;
	private UnityEngine.GameObject my_gg;
	private gg_script my_gg_script;
	/// <summary>
	/// start_x and end_x bound the spawn band; side spawns use them, with turn 1 for a start_x
	/// spawn and turn 2 for an end_x spawn.
	/// </summary>
	private float start_x;
	private float end_x;
	private UnityEngine.Vector3 enemy_position;
	private UnityEngine.GameObject my_camera;
	private UnityEngine.GameObject my_mig29_2;
	private mig29_2_script my_mig29_2_script;
	private UnityEngine.GameObject my_mig29;
	private mig29_script my_mig29_script;
	private UnityEngine.GameObject my_ling;
	private ling_script my_ling_script;
	/// <summary>
	/// Only rel[0] and rel[1] are read; each window increments one of them and fires a spawn once
	/// it passes that window's limit. They are never reset between windows or on death, so the
	/// first wave of a window can come early, depending on the count left over from the window
	/// before.
	/// </summary>
	private int[] rel = new int[10];
	private int l;
	/// <summary>
	/// Midpoint of the band, used for the centre spawns.
	/// </summary>
	private float centr_x;
	private int one_complete;
	/// <summary>
	/// Stays 0 until the first Update, which then looks up gg once and sets it to 1.
	/// </summary>
	private int one_gg_load;
	/// <summary>
	/// Requires objects named cube1, cube2 and camera in the scene; GameObject.Find returns null
	/// for a missing one, and the transform reads below would then throw.
	/// </summary>
	public virtual void  Start ()
	{
		step = 0;
		cube1 = UnityEngine.GameObject.Find("cube1");
		cube2 = UnityEngine.GameObject.Find("cube2");
		my_camera = UnityEngine.GameObject.Find("camera");
		start_x = cube1.transform.position.x;
		end_x = cube2.transform.position.x;
		// Example: start_x = 0 and end_x = 400 give centr_x = 0 + 400 / 2 = 200.
		centr_x = start_x + (end_x - start_x) / 2;
	}
	
	/// <summary>
	/// Runs once per frame while the component is enabled. The if blocks below are tested in order,
	/// and several can fire in the same frame; the windows use strict bounds, so steps such as 500,
	/// 1000 and 1000 to 1500 spawn nothing.
	/// </summary>
	public virtual void  Update ()
	{
		// The lookup happens here rather than in Start, and only once; my_gg and my_gg_script are
		// read on every later frame.
		if (one_gg_load == 0)
		{
			one_gg_load = 1;
			my_gg = UnityEngine.GameObject.Find("gg");
			my_gg_script = (gg_script) my_gg.GetComponent("gg_script");
		}
		// While dead is 1, step goes to 0 and the increment below makes it 1, so the schedule
		// stays held at its first frame and resumes from there once dead changes.
		if (my_gg_script.dead == 1)
			step = 0;
		step++;
		// First window, steps 6 to 499: a pair of mig29_2 every 101 frames and a bronco every 201
		// frames.
		if (step > 5 && step < 500)
		{
			rel[0] = rel[0] + 1;
			if (rel[0] > 100)
			{
				rel[0] = 0;
				// One mig29_2 at each edge of the band, both with hp 5; only turn differs.
				my_mig29_2 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(mig29_2, new UnityEngine.Vector3(start_x, my_gg.transform.position.y, my_camera.transform.position.z + 400), UnityEngine.Quaternion.Euler(0, 0, 0));
				my_mig29_2_script = (mig29_2_script) my_mig29_2.GetComponent("mig29_2_script");
				my_mig29_2_script.turn = 1;
				my_mig29_2_script.hp = 5;
				my_mig29_2 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(mig29_2, new UnityEngine.Vector3(end_x, my_gg.transform.position.y, my_camera.transform.position.z + 400), UnityEngine.Quaternion.Euler(0, 0, 0));
				my_mig29_2_script = (mig29_2_script) my_mig29_2.GetComponent("mig29_2_script");
				my_mig29_2_script.turn = 2;
				my_mig29_2_script.hp = 5;
			}
			rel[1] = rel[1] + 1;
			if (rel[1] > 200)
			{
				rel[1] = 0;
				// Random x within 50 units of each edge: with start_x = 0 and end_x = 400, x = 50
				// + 300 * value, so it falls between 50 and 350.
				enemy_position = new UnityEngine.Vector3(50 + start_x + (end_x - start_x - 100) * UnityEngine.Random.value, my_gg.transform.position.y, my_camera.transform.position.z + 400);
				UnityEngine.Object.Instantiate(bronco, enemy_position, UnityEngine.Quaternion.identity);
			}
		}
		// Steps 501 to 999: a three-mig29 formation every 201 frames and one ling every 201
		// frames.
		if (step > 500 && step < 1000)
		{
			rel[0] = rel[0] + 1;
			if (rel[0] > 200)
			{
				rel[0] = 0;
				// Formation of three: the centre plane is faster (0.5) with length 100, and the
				// two at centr_x ± 50 use speed 0.3 and length 130; all have hp 10 and scale 1.3.
				enemy_position = new UnityEngine.Vector3(centr_x, my_gg.transform.position.y, my_camera.transform.position.z + 400);
				my_mig29 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(mig29, enemy_position, UnityEngine.Quaternion.identity);
				my_mig29_script = (mig29_script) my_mig29.GetComponent("mig29_script");
				my_mig29_script.hp = 10;
				my_mig29_script.speed = 0.5f;
				my_mig29_script.length = 100;
				my_mig29_script.transform.localScale = new UnityEngine.Vector3(1.3f, 1.3f, 1.3f);
				enemy_position = new UnityEngine.Vector3(centr_x - 50, my_gg.transform.position.y, my_camera.transform.position.z + 400);
				my_mig29 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(mig29, enemy_position, UnityEngine.Quaternion.identity);
				my_mig29_script = (mig29_script) my_mig29.GetComponent("mig29_script");
				my_mig29_script.hp = 10;
				my_mig29_script.speed = 0.3f;
				my_mig29_script.length = 130;
				my_mig29_script.transform.localScale = new UnityEngine.Vector3(1.3f, 1.3f, 1.3f);
				enemy_position = new UnityEngine.Vector3(centr_x + 50, my_gg.transform.position.y, my_camera.transform.position.z + 400);
				my_mig29 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(mig29, enemy_position, UnityEngine.Quaternion.identity);
				my_mig29_script = (mig29_script) my_mig29.GetComponent("mig29_script");
				my_mig29_script.hp = 10;
				my_mig29_script.speed = 0.3f;
				my_mig29_script.length = 130;
				my_mig29_script.transform.localScale = new UnityEngine.Vector3(1.3f, 1.3f, 1.3f);
			}
			rel[1] = rel[1] + 1;
			if (rel[1] > 200)
			{
				rel[1] = 0;
				// Picks one edge at random with even odds and sets turn to match the side it
				// starts on.
				if (UnityEngine.Random.value > 0.5f)
				{
					enemy_position = new UnityEngine.Vector3(start_x, my_gg.transform.position.y, my_camera.transform.position.z + 400);
					my_ling = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(ling, enemy_position, UnityEngine.Quaternion.Euler(0, 0, 0));
					my_ling_script = (ling_script) my_ling.GetComponent("ling_script");
					my_ling_script.turn = 1;
				}
				else
				{
					enemy_position = new UnityEngine.Vector3(end_x, my_gg.transform.position.y, my_camera.transform.position.z + 400);
					my_ling = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(ling, enemy_position, UnityEngine.Quaternion.Euler(0, 0, 0));
					my_ling_script = (ling_script) my_ling.GetComponent("ling_script");
					my_ling_script.turn = 2;
				}
			}
		}
		// Steps 1501 to 1999: mig29_2 pairs every 131 frames, but only up to step 1799; f111
		// groups every 131 frames for the whole window.
		if (step > 1500 && step < 2000)
		{
			if (step < 1800)
			{
				rel[0] = rel[0] + 1;
				if (rel[0] > 130)
				{
					rel[0] = 0;
					my_mig29_2 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(mig29_2, new UnityEngine.Vector3(start_x, my_gg.transform.position.y, my_camera.transform.position.z + 400), UnityEngine.Quaternion.Euler(0, 0, 0));
					my_mig29_2_script = (mig29_2_script) my_mig29_2.GetComponent("mig29_2_script");
					my_mig29_2_script.turn = 1;
					my_mig29_2_script.hp = 5;
					my_mig29_2 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(mig29_2, new UnityEngine.Vector3(end_x, my_gg.transform.position.y, my_camera.transform.position.z + 400), UnityEngine.Quaternion.Euler(0, 0, 0));
					my_mig29_2_script = (mig29_2_script) my_mig29_2.GetComponent("mig29_2_script");
					my_mig29_2_script.turn = 2;
					my_mig29_2_script.hp = 5;
				}
			}
			rel[1] = rel[1] + 1;
			if (rel[1] > 130)
			{
				rel[1] = 0;
				// Four f111, two set 100 and 200 units in from each edge, taking this object's
				// rotation.
				UnityEngine.Object.Instantiate(f111, new UnityEngine.Vector3(start_x + 100, my_gg.transform.position.y, my_camera.transform.position.z + 400), this.transform.rotation);
				UnityEngine.Object.Instantiate(f111, new UnityEngine.Vector3(start_x + 200, my_gg.transform.position.y, my_camera.transform.position.z + 400), this.transform.rotation);
				UnityEngine.Object.Instantiate(f111, new UnityEngine.Vector3(end_x - 100, my_gg.transform.position.y, my_camera.transform.position.z + 400), this.transform.rotation);
				UnityEngine.Object.Instantiate(f111, new UnityEngine.Vector3(end_x - 200, my_gg.transform.position.y, my_camera.transform.position.z + 400), this.transform.rotation);
			}
		}
		// One ling from each edge on a single frame, overlapping the window above.
		if (step == 1800)
		{
			enemy_position = new UnityEngine.Vector3(start_x, my_gg.transform.position.y, my_camera.transform.position.z + 400);
			my_ling = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(ling, enemy_position, UnityEngine.Quaternion.Euler(0, 0, 0));
			my_ling_script = (ling_script) my_ling.GetComponent("ling_script");
			my_ling_script.turn = 1;
			enemy_position = new UnityEngine.Vector3(end_x, my_gg.transform.position.y, my_camera.transform.position.z + 400);
			my_ling = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(ling, enemy_position, UnityEngine.Quaternion.Euler(0, 0, 0));
			my_ling_script = (ling_script) my_ling.GetComponent("ling_script");
			my_ling_script.turn = 2;
		}
		// Steps 2301 to 2349: an f16 trio every 11 frames, so about four or five trios, at 450
		// ahead of the camera instead of 400.
		if (step > 2300 && step < 2350)
		{
			rel[0] = rel[0] + 1;
			if (rel[0] > 10)
			{
				rel[0] = 0;
				// Each f16 in this trio gets speed 3, angle 0, hp 2 and scale 0.3, at centr_x and
				// centr_x ± 50.
				my_f16 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(f16, new UnityEngine.Vector3(centr_x, my_gg.transform.position.y, my_camera.transform.position.z + 450), this.transform.rotation);
				my_f16_script = (f16_script) my_f16.GetComponent("f16_script");
				my_f16_script.speed = 3;
				my_f16_script.angle = 0;
				my_f16_script.hp = 2;
				my_f16_script.transform.localScale = new UnityEngine.Vector3(0.3f, 0.3f, 0.3f);
				my_f16 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(f16, new UnityEngine.Vector3(centr_x - 50, my_gg.transform.position.y, my_camera.transform.position.z + 450), this.transform.rotation);
				my_f16_script = (f16_script) my_f16.GetComponent("f16_script");
				my_f16_script.speed = 3;
				my_f16_script.angle = 0;
				my_f16_script.hp = 2;
				my_f16_script.transform.localScale = new UnityEngine.Vector3(0.3f, 0.3f, 0.3f);
				my_f16 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(f16, new UnityEngine.Vector3(centr_x + 50, my_gg.transform.position.y, my_camera.transform.position.z + 450), this.transform.rotation);
				my_f16_script = (f16_script) my_f16.GetComponent("f16_script");
				my_f16_script.speed = 3;
				my_f16_script.angle = 0;
				my_f16_script.hp = 2;
				my_f16_script.transform.localScale = new UnityEngine.Vector3(0.3f, 0.3f, 0.3f);
			}
		}
		// The same ling pair as at step 1800, on the frame just after the f16 window closes.
		if (step == 2350)
		{
			enemy_position = new UnityEngine.Vector3(start_x, my_gg.transform.position.y, my_camera.transform.position.z + 400);
			my_ling = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(ling, enemy_position, UnityEngine.Quaternion.Euler(0, 0, 0));
			my_ling_script = (ling_script) my_ling.GetComponent("ling_script");
			my_ling_script.turn = 1;
			enemy_position = new UnityEngine.Vector3(end_x, my_gg.transform.position.y, my_camera.transform.position.z + 400);
			my_ling = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(ling, enemy_position, UnityEngine.Quaternion.Euler(0, 0, 0));
			my_ling_script = (ling_script) my_ling.GetComponent("ling_script");
			my_ling_script.turn = 2;
		}
		// A single zeppeline at the centre of the band.
		if (step == 2500)
			UnityEngine.Object.Instantiate(zeppeline, new UnityEngine.Vector3(centr_x, my_gg.transform.position.y, my_camera.transform.position.z + 400), this.transform.rotation);
		// Steps 2701 to 3099: one mig29 every 101 frames, with hp 5 rather than the earlier 10.
		if (step > 2700 && step < 3100)
		{
			rel[1] = rel[1] + 1;
			if (rel[1] > 100)
			{
				rel[1] = 0;
				// x ranges over start_x + 100 to start_x + 200; with start_x = 0 a value of 0.25
				// gives x = 125.
				enemy_position = new UnityEngine.Vector3(100 + (start_x + UnityEngine.Random.value * 100), my_gg.transform.position.y, my_camera.transform.position.z + 400);
				my_mig29 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(mig29, enemy_position, UnityEngine.Quaternion.identity);
				my_mig29_script = (mig29_script) my_mig29.GetComponent("mig29_script");
				my_mig29_script.hp = 5;
				my_mig29_script.speed = 0.3f;
				my_mig29_script.length = 130;
				my_mig29_script.transform.localScale = new UnityEngine.Vector3(1.3f, 1.3f, 1.3f);
			}
		}
		// Steps 3201 to 3499: an f16 pair every 41 frames on rel[1], and a bronco every 101 frames
		// on rel[0].
		if (step > 3200 && step < 3500)
		{
			rel[1] = rel[1] + 1;
			if (rel[1] > 40)
			{
				rel[1] = 0;
				my_f16 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(f16, new UnityEngine.Vector3(start_x, my_gg.transform.position.y, my_camera.transform.position.z + 400), this.transform.rotation);
				my_f16_script = (f16_script) my_f16.GetComponent("f16_script");
				my_f16_script.speed = 2.5f;
				// The f16 from start_x gets angle -90 and the one from end_x gets 90, opposite
				// signs for opposite sides; both have hp 1 and speed 2.5.
				my_f16_script.angle = - 90;
				my_f16_script.hp = 1;
				my_f16_script.transform.localScale = new UnityEngine.Vector3(0.3f, 0.3f, 0.3f);
				my_f16 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(f16, new UnityEngine.Vector3(end_x, my_gg.transform.position.y, my_camera.transform.position.z + 400), this.transform.rotation);
				my_f16_script = (f16_script) my_f16.GetComponent("f16_script");
				my_f16_script.speed = 2.5f;
				my_f16_script.angle = 90;
				my_f16_script.hp = 1;
				my_f16_script.transform.localScale = new UnityEngine.Vector3(0.3f, 0.3f, 0.3f);
			}
			rel[0] = rel[0] + 1;
			if (rel[0] > 100)
			{
				rel[0] = 0;
				enemy_position = new UnityEngine.Vector3(50 + start_x + (end_x - start_x - 100) * UnityEngine.Random.value, my_gg.transform.position.y, my_camera.transform.position.z + 400);
				UnityEngine.Object.Instantiate(bronco, enemy_position, UnityEngine.Quaternion.identity);
			}
		}
		// Steps 4001 to 4599: a ling from each edge every 101 frames.
		if (step > 4000 && step < 4600)
		{
			rel[0] = rel[0] + 1;
			if (rel[0] > 100)
			{
				rel[0] = 0;
				enemy_position = new UnityEngine.Vector3(start_x, my_gg.transform.position.y, my_camera.transform.position.z + 400);
				my_ling = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(ling, enemy_position, UnityEngine.Quaternion.Euler(0, 0, 0));
				my_ling_script = (ling_script) my_ling.GetComponent("ling_script");
				my_ling_script.turn = 1;
				enemy_position = new UnityEngine.Vector3(end_x, my_gg.transform.position.y, my_camera.transform.position.z + 400);
				my_ling = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(ling, enemy_position, UnityEngine.Quaternion.Euler(0, 0, 0));
				my_ling_script = (ling_script) my_ling.GetComponent("ling_script");
				my_ling_script.turn = 2;
			}
		}
		// Sets gg's boss_time 100 frames before the boss appears.
		if (step == 4900)
			my_gg_script.boss_time = 1;
		// The last scheduled spawn; no branch matches a step above 5000, so this code spawns
		// nothing further unless a death resets step.
		if (step == 5000)
		{
			enemy_position = new UnityEngine.Vector3(centr_x, my_gg.transform.position.y, my_camera.transform.position.z + 400);
			UnityEngine.Object.Instantiate(boss, enemy_position, this.transform.rotation);
		}
	}
	
	/// <summary>
	/// A disabled MonoBehaviour gets no Update calls, so step and the rel timers freeze until play
	/// runs.
	/// </summary>
	public virtual void  pause ()
	{
		this.enabled = false;
	}
	
	/// <summary>
	/// Enables the component again, and the schedule carries on from the step it was paused at.
	/// </summary>
	public virtual void  play ()
	{
		this.enabled = true;
	}
	
	public virtual void  Main ()
	{
	}
}
