/*
 * Runs a small enemy that circles at gg's height. Its heading is set directly from the frame
 * count, it moves along local -z, and it fires ahead of itself on a timer scaled by gg's fps_mode.
 * At zero hp it may drop a bonus and is replaced by an explosion. While alive it shows white_mat
 * for a frame after each hp change and is removed once 50 units behind the camera.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ling_script : MonoBehaviour
{
	private GameObject my_gg;
	private gg_script my_gg_script;
	private float speed;
	private int step;
	public GameObject shell;
	private int bullet_rel;
	public int hp;
	public GameObject exp;
	private int rel;
	private Vector3 pos;
	private GameObject my_camera;
	public int turn;
	public GameObject bonus_creator;
	private int flash;
	private int pre_hp;
	private Shader light_shader;
	private Shader norm_shader;
	private Component[] renderers;
	private Renderer curr_rend;
	public Material white_mat;
	private Material self_mat;
	public GameObject my_end;
	public ling_script()
	{
		this.hp = 5;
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
		// Speed is divided by fps_mode while the firing interval is multiplied by it, so shots are
		// spaced 20 × (1.2 + r) units along the path for any fps_mode. For example, r = 0.5 gives
		// 34 units.
		this.speed = (1.2f + UnityEngine.Random.value * 1) / this.my_gg_script.fps_mode;
	}

	public virtual void Update()
	{
		this.step++;
		// The rotation is set outright, not eased. Yaw turns 1 degree per frame, a full circle
		// every 360 frames, and turn == 1 circles the other way.
		if (this.turn == 1)
		{
			this.transform.rotation = Quaternion.Euler(0, -((float)this.step), -((float)this.step) * 2);
		}
		else
		{
			this.transform.rotation = Quaternion.Euler(0, this.step, ((float)this.step) * 2);
		}

		this.transform.Translate(-Vector3.forward * this.speed);
		this.bullet_rel++;
		var new_position = this.transform.position;
		// y is forced to gg's height here and again at the end of Update.
		new_position.y = this.my_gg.transform.position.y;
		this.transform.position = new_position;
		if (this.bullet_rel == 20 * this.my_gg_script.fps_mode)
		{
			GameObject my_shell;
			// The shell takes only this craft's yaw and starts 20 units along its -z, which is the
			// direction this craft travels.
			my_shell = (GameObject)Instantiate(this.shell, this.transform.position, Quaternion.Euler(0, this.transform.rotation.eulerAngles.y, 0));
			my_shell.transform.Translate(-Vector3.forward * 20);
			enemy_bullet1_script my_shell_script = (enemy_bullet1_script)my_shell.GetComponent("enemy_bullet1_script");
			my_shell_script.speed = 2;
			this.bullet_rel = 0;
		}

		if (this.hp <= 0)
		{
			if (UnityEngine.Random.value < this.my_gg_script.bonus_chance)
			{
				Instantiate(this.bonus_creator, this.transform.position, Quaternion.Euler(0, 0, 0));
			}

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
		if (this.rel == 15)
		{
			this.rel = 0;
			if (this.transform.position.z < this.my_camera.transform.position.z - 50)
			{
				Destroy(this.gameObject);
			}
		}

		new_position = this.transform.position;
		new_position.y = this.my_gg.transform.position.y;
		this.transform.position = new_position;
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
