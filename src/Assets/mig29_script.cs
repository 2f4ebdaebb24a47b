/*
 * Moves an enemy jet along its local -z while it weaves out along +x from its starting x and back,
 * in a cycle sized by length, banking late in each half. It fires a shell aimed at gg every 40
 * frames. At zero hp it may drop a bonus, always leaves a wreck of its own scale plus an
 * explosion, and removes itself. It also shows white_mat for a frame after each hp change and is
 * removed once 50 units behind the camera.
 */
using System;
using UnityEngine;

[System.Serializable]
public class mig29_script : MonoBehaviour
{
	public GameObject shell;
	private GameObject my_gg;
	private gg_script my_gg_script;
	public float speed;
	private int step;
	private int bullet_rel;
	public int hp;
	public GameObject exp;
	private int rel;
	private Vector3 pos;
	private GameObject my_camera;
	private float start_x;
	private int rel1;
	private int rel2;
	private float sp;
	private int flash;
	private int pre_hp;
	private Shader light_shader;
	private Shader norm_shader;
	private Component[] renderers;
	private Renderer curr_rend;
	public int length;
	public Material white_mat;
	private Material self_mat;
	public GameObject my_end;
	public GameObject bonus_creator;
	public mig29_script()
	{
	}

	public virtual void Start()
	{
		this.pre_hp = this.hp;
		this.light_shader = Shader.Find("VertexLit");
		this.norm_shader = Shader.Find("Diffuse");
		this.renderers = this.gameObject.GetComponentsInChildren(typeof(Renderer));
		this.self_mat = ((Renderer)this.renderers[0]).renderer.material;
		this.my_camera = GameObject.Find("camera");
		this.my_gg = GameObject.Find("gg");
		this.my_gg_script = (gg_script)this.my_gg.GetComponent("gg_script");
		// start_x anchors the weave. x is clamped to it on the way back and reset to it at the end
		// of each cycle.
		this.start_x = this.transform.position.x;
		this.transform.Rotate(0, 0, 50);
	}

	public virtual void Update()
	{
		this.transform.Translate(-Vector3.forward * this.speed);
		this.rel1 += 3;
		// Whenever sp is 0 (the first frame and after each half-cycle), rel1 restarts. sp then
		// climbs by 1 per frame for about length/6 frames and falls back to 0.
		if (this.sp == 0)
		{
			this.rel1 = 0;
		}

		if (this.rel1 < this.length / 2)
		{
			this.sp += 1;
		}
		else
		{
			this.sp -= 1;
		}

		this.rel2 += 3;
		// Assumes a positive length. For length 60, rel2 reaches 60 after 20 frames, in which sp
		// runs 1..10..1 and x gains 100/6 ≈ 16.7. The next 20 frames repeat sp and bring x back,
		// and at frame 40 rel2 = 120 triggers the reset.
		if (this.rel2 < this.length)
		{
			var new_position = this.transform.position;
			new_position.x = this.transform.position.x + this.sp / (this.length * 0.1f);
			this.transform.position = new_position;
			if (this.rel2 > this.length / 2)
			{
				// length / 3 is integer division, so length 60 banks toward 20 degrees of roll,
				// closing 9% of the gap per frame.
				this.transform.rotation = Quaternion.Slerp(this.transform.rotation, Quaternion.Euler(0, 0, this.length / 3), 0.09f);
			}
		}
		else
		{
			var new_position = this.transform.position;
			new_position.x = this.transform.position.x - this.sp / (this.length * 0.1f);
			this.transform.position = new_position;
			if (this.rel2 > this.length + this.length / 2)
			{
				this.transform.rotation = Quaternion.Slerp(this.transform.rotation, Quaternion.Euler(0, 0, -(this.length / 3)), 0.09f);
			}

			// Keeps the return leg from passing start_x.
			if (this.transform.position.x < this.start_x)
			{
				new_position = this.transform.position;
				new_position.x = this.start_x;
				this.transform.position = new_position;
			}
		}

		if (this.rel2 > this.length * 2 - 1)
		{
			var new_position = this.transform.position;
			new_position.x = this.start_x;
			this.transform.position = new_position;
			this.rel2 = 0;
			this.rel1 = 0;
			this.sp = 0;
		}

		this.bullet_rel++;
		if (this.bullet_rel == 40)
		{
			this.bullet_rel = 0;
			GameObject my_shell;
			my_shell = (GameObject)Instantiate(this.shell, this.transform.position, this.transform.rotation);
			// LookAt points +z at gg, and the 180-degree turn leaves the shell's -z facing gg.
			my_shell.transform.LookAt(this.my_gg.transform);
			my_shell.transform.Rotate(0, 180, 0);
			enemy_bullet1_script my_shell_script = (enemy_bullet1_script)my_shell.GetComponent("enemy_bullet1_script");
			my_shell_script.speed = 4;
		}

		if (this.hp <= 0)
		{
			if (UnityEngine.Random.value < this.my_gg_script.bonus_chance)
			{
				Instantiate(this.bonus_creator, this.transform.position, Quaternion.Euler(0, 0, 0));
			}

			((GameObject)Instantiate(this.my_end, this.transform.position, this.transform.rotation)).transform.localScale = this.transform.localScale;
			Destroy(this.gameObject);
			// Destroy is deferred, so this transform is still readable when the explosion is
			// placed.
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
