/*
 * Flies one enemy along a scripted curve. For its first 250 frames a growing turn rate (koef,
 * raised by koef2) pitches it, with a reset at frame 101 after which it also yaws. After that the
 * turn rate winds down while the craft speeds up and climbs. It fires three three-way volleys,
 * drops a bonus at twice gg's bonus_chance when hp reaches zero, shows white_mat for a frame after
 * each hp change, and is removed once 50 units behind the camera.
 */
using System;
using UnityEngine;

[System.Serializable]
public class kosmo_script : MonoBehaviour
{
	private GameObject my_gg;
	private gg_script my_gg_script;
	private float speed;
	private int step;
	public int hp;
	public GameObject exp;
	private int rel;
	private Vector3 pos;
	private GameObject my_camera;
	private int flash;
	private int pre_hp;
	private Shader light_shader;
	private Shader norm_shader;
	private Component[] renderers;
	private Renderer curr_rend;
	private float rot;
	private int step2;
	private float rot2;
	private int one_gg_load;
	private float koef;
	private float koef2;
	public GameObject bonus_creator;
	public GameObject shell;
	private GameObject my_shell;
	private enemy_bullet1_script my_shell_script;
	public Material white_mat;
	private Material self_mat;
	public kosmo_script()
	{
		this.hp = 50;
	}

	public virtual void Start()
	{
		this.pre_hp = this.hp;
		this.light_shader = Shader.Find("VertexLit");
		this.norm_shader = Shader.Find("Specular");
		this.renderers = this.gameObject.GetComponentsInChildren(typeof(Renderer));
		this.self_mat = ((Renderer)this.renderers[0]).renderer.material;
		this.my_camera = GameObject.Find("camera");
		this.speed = 0.7f;
		this.rot2 = UnityEngine.Random.value;
	}

	public virtual void Update()
	{
		if (this.one_gg_load == 0)
		{
			this.one_gg_load = 1;
			this.my_gg = GameObject.Find("gg");
			this.my_gg_script = (gg_script)this.my_gg.GetComponent("gg_script");
			var new_position = this.transform.position;
			// This runs once, on the first Update, and lifts the craft 5 units above gg.
			new_position.y = this.my_gg.transform.position.y + 5;
			this.transform.position = new_position;
		}

		// step is not yet incremented here, so this branch runs for 250 frames. koef2 grows by
		// 0.0001 per frame and is added to koef, so the turn rate rises quadratically. For
		// example, 149 frames after the reset koef2 is 0.0149 and koef is about 1.12 degrees per
		// frame.
		if (this.step < 250)
		{
			this.koef2 += 0.0001f;
			this.koef += this.koef2;
		}
		else
		{
			// koef2 now falls by 0.0001 per frame. koef keeps rising until koef2 turns negative,
			// then shrinks and is held at zero. Meanwhile speed gains 0.08 and y gains 1.5 each
			// frame.
			this.koef2 -= 0.0001f;
			this.koef += this.koef2;
			if (this.koef < 0)
			{
				this.koef = 0;
			}

			this.speed += 0.08f;
			var new_position = this.transform.position;
			new_position.y = this.transform.position.y + 1.5f;
			this.transform.position = new_position;
		}

		this.step++;
		// Each volley spawns three shells at yaw +45, -45 and 0 relative to this craft, each with
		// speed 4 and scale (4, 2, 2), for nine shells in total.
		if (this.step == 90 || this.step == 120 || this.step == 150)
		{
			this.my_shell = (GameObject)Instantiate(this.shell, this.transform.position, this.transform.rotation);
			this.my_shell_script = (enemy_bullet1_script)this.my_shell.GetComponent("enemy_bullet1_script");
			this.my_shell_script.speed = 4;
			this.my_shell_script.transform.localScale = new Vector3(4, 2, 2);
			this.my_shell_script.transform.Rotate(0, 45, 0);
			this.my_shell = (GameObject)Instantiate(this.shell, this.transform.position, this.transform.rotation);
			this.my_shell_script = (enemy_bullet1_script)this.my_shell.GetComponent("enemy_bullet1_script");
			this.my_shell_script.speed = 4;
			this.my_shell_script.transform.localScale = new Vector3(4, 2, 2);
			this.my_shell_script.transform.Rotate(0, -45, 0);
			this.my_shell = (GameObject)Instantiate(this.shell, this.transform.position, this.transform.rotation);
			this.my_shell_script = (enemy_bullet1_script)this.my_shell.GetComponent("enemy_bullet1_script");
			this.my_shell_script.speed = 4;
			this.my_shell_script.transform.localScale = new Vector3(4, 2, 2);
			this.my_shell_script.transform.Rotate(0, 0, 0);
		}

		this.transform.Rotate(this.koef, 0, this.koef / 300);
		if (this.step > 100)
		{
			// Clearing both terms stops the pitch built up over the first 100 frames from growing
			// and restarts it from zero, now paired with a yaw of -koef.
			if (this.step == 101)
			{
				this.koef = 0;
				this.koef2 = 0;
			}

			this.transform.Rotate(0, -this.koef, 0);
		}

		this.transform.Translate(-Vector3.forward * this.speed);
		if (this.hp <= 0)
		{
			if (UnityEngine.Random.value < this.my_gg_script.bonus_chance * 2)
			{
				Instantiate(this.bonus_creator, this.transform.position, Quaternion.Euler(0, 0, 0));
			}

			// Destroy is deferred to the end of the frame, so the explosion can still read this
			// transform.
			Destroy(this.gameObject);
			Instantiate(this.exp, new Vector3(this.transform.position.x, this.transform.position.y + 20, this.transform.position.z), this.transform.rotation);
		}

		if (this.hp > 0)
		{
			if (this.pre_hp != this.hp)
			{
				this.pre_hp = this.hp;
				this.flash = 1;
			}

			if (this.flash > 0)
			{
				this.flash--;
				for (int i = 0; i < this.renderers.Length; i++)
				{
					Renderer componentInChildren = (Renderer)this.renderers[i];
					componentInChildren.renderer.material = this.white_mat;
				}
			}
			else
			{
				for (int j = 0; j < this.renderers.Length; j++)
				{
					Renderer componentInChildren = (Renderer)this.renderers[j];
					componentInChildren.renderer.material = this.self_mat;
				}
			}
		}

		this.rel++;
		// The off-screen check runs every 15 frames.
		if (this.rel == 15)
		{
			this.rel = 0;
			if (this.transform.position.z < this.my_camera.transform.position.z - 50)
			{
				Destroy(this.gameObject);
			}
		}
	}

	public virtual void pause()
	{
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
