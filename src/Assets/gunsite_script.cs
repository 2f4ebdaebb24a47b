/*
 * Runs a gun emplacement that never moves itself and stays idle until the camera comes close on z.
 * It then fires aimed five-shell bursts at gg, shows white_mat for a frame after each hp change,
 * and dies or is cleaned up. Update looks up gg and the camera on its first frame, so those
 * objects must exist by then. All firing, damage and removal logic sits behind the distance test.
 */
using System;
using UnityEngine;

[System.Serializable]
public class gunsite_script : MonoBehaviour
{
	public GameObject exp;
	public GameObject shell;
	private int bullet_rel;
	private GameObject bullet;
	private GameObject my_gg;
	private gg_script my_gg_script;
	private int destroy_rel;
	public int hp;
	public GameObject bonus_creator;
	private int flash;
	private int pre_hp;
	private Shader light_shader;
	private Shader norm_shader;
	private Component[] renderers;
	private Renderer curr_rend;
	private GameObject my_camera;
	private int one_gg_load;
	public Material white_mat;
	private Material self_mat;
	public gunsite_script()
	{
		this.hp = 20;
	}

	public virtual void Start()
	{
		this.pre_hp = this.hp;
		this.light_shader = Shader.Find("VertexLit");
		this.norm_shader = Shader.Find("Diffuse");
		this.renderers = this.gameObject.GetComponentsInChildren(typeof(Renderer));
		this.self_mat = ((Renderer)this.renderers[0]).renderer.material;
	}

	public virtual void Update()
	{
		if (this.one_gg_load == 0)
		{
			this.one_gg_load = 1;
			this.my_gg = GameObject.Find("gg");
			this.my_camera = GameObject.Find("camera");
			this.my_gg_script = (gg_script)this.my_gg.GetComponent("gg_script");
		}

		// True once the camera's z is past this object's z minus 450. For example, a gunsite at z
		// 1000 wakes when the camera passes z 550.
		if (this.my_camera.transform.position.z > this.transform.position.z - 450)
		{
			this.bullet_rel++;
			// bullet_rel rises every active frame. Shells fire at 130, 140, 150, 160 and 170, and
			// then the counter restarts, so each 170-frame cycle ends in five shots 10 frames
			// apart.
			if (this.bullet_rel == 130 || this.bullet_rel == 140 || this.bullet_rel == 150 || this.bullet_rel == 160 || this.bullet_rel == 170)
			{
				this.bullet = (GameObject)Instantiate(this.shell, this.transform.position, this.transform.rotation);
				// LookAt points the shell's +z at gg, and the 180-degree turn leaves its -z facing
				// gg.
				this.bullet.transform.LookAt(this.my_gg.transform);
				this.bullet.transform.Rotate(0, 180, 0);
				this.bullet.transform.localScale = new Vector3(1.5f, 1.5f, 2);
				enemy_bullet1_script script = (enemy_bullet1_script)this.bullet.GetComponent("enemy_bullet1_script");
				script.speed = 4;
				if (this.bullet_rel == 170)
				{
					this.bullet_rel = 0;
				}
			}

			// This sits inside the distance test, so a gunsite with hp at or below zero is not
			// removed until the camera is in range.
			if (this.hp <= 0)
			{
				if (UnityEngine.Random.value < this.my_gg_script.bonus_chance)
				{
					Instantiate(this.bonus_creator, this.transform.position, Quaternion.Euler(0, 0, 0));
				}

				Instantiate(this.exp, new Vector3(this.transform.position.x, this.transform.position.y + 20, this.transform.position.z), this.transform.rotation);
				Destroy(this.gameObject);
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

			this.destroy_rel++;
			if (this.destroy_rel == 30)
			{
				this.destroy_rel = 0;
				// Removal is tested once every 30 active frames, and only against the camera's z.
				if (this.transform.position.z < this.my_camera.transform.position.z - 50)
				{
					Destroy(this.gameObject);
				}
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
