/*
 * Drives the boss core object. Each frame it spins the two eye objects. It shows its renderer and
 * sheds copies of the plane prefab only while scaled away from 5, and flashes white for two frames
 * after each hp change. OnGUI draws a sliding, draining HP gauge. boss5_script spawns it, sets
 * activate and drives its scale; at zero hp the core sets gg_script.boss_time, spawns its ending
 * effects and clears boss5_script.core_enable as it is removed.
 */
using System;
using Random = UnityEngine.Random;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class boss5_core_script : MonoBehaviour
{
	private float my_x;
	private float my_z;

	public GameObject plane;
	public GameObject end;
	public GameObject end2;
	public GameObject exp;

	/// <summary>
	/// Compared with boss_max_hp (1300) in OnGUI; at 200 the layer2 cover spans about 85% of the
	/// gauge's inner height.
	/// </summary>
	public int hp = 200;

	private GameObject my_camera;
	private Vector3 pos;
	private int rel;

	private GameObject my_debug_info;
	private debug_info_script my_debug_info_script;

	/// <summary>
	/// Frames left to draw white_mat; set to 2 whenever hp changes.
	/// </summary>
	private int flash;
	private int pre_hp;
	private Shader light_shader;
	private Shader norm_shader;
	private Component[] renderers;
	private Renderer curr_rend;

	public int activate;

	private float boss_hp_width;
	private float boss_hp_height;
	private float boss_hp_x;
	private float boss_hp_y;
	private float boss_max_hp;
	private float boss_hp_x_add;
	private float pre_hp2;

	private float offset;
	private float part_x;
	public Material white_mat;
	private Material self_mat;

	private GameObject my_gg;
	private gg_script my_gg_script;
	private int ef_rel;

	public GameObject eye1;
	public GameObject eye2;

	public Texture2D boss_hp_layer1;
	public Texture2D boss_hp_layer2;
	public Texture2D boss_hp_layer3;
	public Texture2D boss_hp_layer1_2;

	/// <summary>
	/// Screen sizes are divided as ints before storing, so at 1000 px wide the gauge is 142 px wide
	/// and sits at x 858.
	/// </summary>
	public boss5_core_script ()
	{
		boss_hp_width = (Screen.width/7);
		boss_hp_height = (Screen.height/3);
		boss_hp_x = (Screen.width - boss_hp_width);
		boss_hp_y = (boss_hp_height*0.5f);
		boss_max_hp = 1300;
		boss_hp_x_add = 30;
		pre_hp2 = boss_max_hp;
	}

	public void Start ()
	{
		pre_hp = hp;
		light_shader = Shader.Find ("FX/Flare");
		norm_shader = Shader.Find ("Particles/Additive");
		renderers = gameObject.GetComponentsInChildren (typeof(Renderer));
		// The first child renderer's material is kept so it can be restored after a flash.
		self_mat = renderers[0].renderer.material;

		my_camera = GameObject.Find ("camera");

		my_debug_info = GameObject.Find ("debug_info");
		my_debug_info_script = my_debug_info.GetComponent("debug_info_script") as debug_info_script;

		// Scale 5 is the resting size: Update hides the renderer at exactly this scale, and
		// boss5_script grows it while the core is active.
		transform.localScale = new Vector3 (5, 5, 5);

		my_gg = GameObject.Find ("gg");
		my_gg_script = my_gg.GetComponent("gg_script") as gg_script;
	}

	public void Update ()
	{
		eye1.transform.Rotate (0, 40, 0);
		eye2.transform.Rotate (0, -40, 0);

		// Exact Vector3 comparison: any other scale shows the core and emits a plane every 10
		// frames.
		if (transform.localScale != new Vector3 (5, 5, 5)) {
			renderer.enabled = true;
			ef_rel++;
			if (ef_rel == 10) {
				ef_rel = 0;

				GameObject tmp_fire = Instantiate (plane, transform.position, Quaternion.Euler (0, 0, 0)) as GameObject;
				tmp_fire.transform.Rotate (0, Random.value * 360, 0);
				// Each plane is a third of the core's current size and is parented so it follows
				// the core.
				tmp_fire.transform.localScale = transform.localScale / 3;
				tmp_fire.transform.parent = transform;
			}
		} else {
			renderer.enabled = false;
		}

		// Destroy takes effect at frame end, so the effects, the boss lookup and the rest of this
		// Update still run.
		if (hp <= 0)
		{
			my_gg_script.boss_time = 2;

			Destroy(gameObject);

			// 爆発エフェクトを生成
			Instantiate(end, transform.position, transform.rotation);
			Instantiate(end2, transform.position, transform.rotation);
			Instantiate(exp, new Vector3(transform.position.x, transform.position.y +20 , transform.position.z), transform.rotation);

			GameObject boss = GameObject.Find("boss5");
			boss5_script my_boss_script = boss.GetComponent("boss5_script") as boss5_script;
			// Clearing core_enable stops boss5_script's cycle from driving this destroyed core.
			my_boss_script.core_enable = 0;
		}

		// The tag follows activate, so searches for boss5_core find the core only while it is
		// active.
		if (activate == 0) gameObject.tag = "Untagged";
		else gameObject.tag = "boss5_core";

		//一定時間toggleでflashさせる

		if (activate == 1)
		{
			if (hp > 0)
			{
				if (pre_hp != hp)
				{
					pre_hp = hp;
					flash = 2;
				}
				
				if (flash > 0)
				{
					flash -= 1;
					foreach (Renderer each_renderer in renderers)
					{
						// Renderers named eye, mouth and nose keep their own material during a
						// flash.
						if ((each_renderer.gameObject.name  != "boss5_eye1") &&
						    (each_renderer.gameObject.name  != "boss5_eye2") &&
						    (each_renderer.gameObject.name  != "boss5_mouth") &&
						    (each_renderer.gameObject.name  != "boss5_nose"))
						{
							each_renderer.renderer.material = white_mat;
						}
					}
				}
				else
				{
					foreach (Renderer each_renderer in renderers)
					{
						if ((each_renderer.gameObject.name  != "boss5_eye1") &&
						    (each_renderer.gameObject.name  != "boss5_eye2") &&
						    (each_renderer.gameObject.name  != "boss5_mouth") &&
						    (each_renderer.gameObject.name  != "boss5_nose"))
						{
							each_renderer.renderer.material = self_mat;
						}
					}
				}
			}
		}
		else
		{
			foreach (Renderer each_renderer in renderers)
			{
				if ((each_renderer.gameObject.name  != "boss5_eye1") &&
				    (each_renderer.gameObject.name  != "boss5_eye2") &&
				    (each_renderer.gameObject.name  != "boss5_mouth") &&
				    (each_renderer.gameObject.name  != "boss5_nose"))
				{
					each_renderer.renderer.material = self_mat;
				}
			}
		}

		// Every 15 frames the core is destroyed once its viewport y falls below 0, the bottom edge
		// of the camera view.
		rel = rel + 1;
		if (rel == 15)
		{
			rel = 0;
			pos = (my_camera.camera).WorldToViewportPoint(transform.position);
			// 画面外に出たら自身を破壊する
			if (!(pos.y >= 0)) Destroy(gameObject);
		}

	}

	public void OnGUI () {

		// OnGUI can run several times per frame; the gauge slides in from 30 px right by 0.3 per
		// call, about 100 calls.
		if (boss_hp_x_add > 0) boss_hp_x_add -= 0.3f;

		// pre_hp2 trails hp down by 2 per call, and layer1_2 is drawn as the base while it catches
		// up.
		if (pre_hp2 > hp) {
			pre_hp2 -= 2;
			if (pre_hp2 < hp) pre_hp2 = hp;
			GUI.DrawTexture(new Rect(boss_hp_x + boss_hp_x_add, boss_hp_y, boss_hp_width, boss_hp_height), boss_hp_layer1_2);
		} else {
			GUI.DrawTexture(new Rect(boss_hp_x + boss_hp_x_add, boss_hp_y, boss_hp_width, boss_hp_height), boss_hp_layer1);
		}

		float tmp_layer2_height = boss_hp_height*(0.87f);

		// hp/boss_max_hp is float division; layer2 covers the lost share of 87% of the height,
		// e.g. hp 650 covers half of it.
		GUI.DrawTexture(new Rect(boss_hp_x + boss_hp_x_add, boss_hp_y*1.04f, boss_hp_width, tmp_layer2_height - (tmp_layer2_height*(hp/boss_max_hp))), boss_hp_layer2);
		GUI.DrawTexture(new Rect(boss_hp_x + boss_hp_x_add, boss_hp_y, boss_hp_width, boss_hp_height), boss_hp_layer3);
	}
	
	/// <summary>
	/// Disabling stops Update and OnGUI, freezing the timers and the gauge.
	/// </summary>
	public void pause () { enabled = false;	}
	public void play () { enabled = true; }
}
