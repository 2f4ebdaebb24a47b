/*
 * Runs one enemy craft. Each frame it eases toward the yaw in angle and the roll in rot_angle,
 * moves along its local -z at speed, and fires shells early in its life. When hp reaches zero it
 * may drop a bonus, may leave a wreck, and is replaced by an explosion. While alive it shows
 * white_mat for one frame after each hp change. From frame 51 on, it checks every 30 frames
 * whether it has left the area bounded by the camera, cube1 and cube2.
 */
using System;
using UnityEngine;

[System.Serializable]
public class f16_script : MonoBehaviour
{
	private GameObject my_gg;
	private gg_script my_gg_script;
	public float speed;
	private int step;
	public GameObject shell;
	private int bullet_rel;
	public int hp;
	public GameObject exp;
	private int rel;
	private GameObject my_camera;
	public GameObject bonus_creator;
	private int flash;
	private int pre_hp;
	private Shader light_shader;
	private Shader norm_shader;
	private Component[] renderers;
	private Renderer curr_rend;
	public int angle;
	private float rot_angle;
	private int del_rel;
	private GameObject cube1;
	private GameObject cube2;
	public Material white_mat;
	private Material self_mat;
	public GameObject my_end;
	public f16_script()
	{
		// Random.value lies in [0,1], so each instance gets a speed between 1 and 3 units per
		// frame.
		this.speed = 1 + UnityEngine.Random.value * 2;
	}

	public virtual void Start()
	{
		this.pre_hp = this.hp;
		this.light_shader = Shader.Find("VertexLit");
		this.norm_shader = Shader.Find("Diffuse");
		this.renderers = this.gameObject.GetComponentsInChildren(typeof(Renderer));
		// Needs at least one Renderer among the children. After a flash, this first material is
		// put back on every renderer.
		this.self_mat = ((Renderer)this.renderers[0]).renderer.material;
		this.my_camera = GameObject.Find("camera");
		this.my_gg = GameObject.Find("gg");
		this.my_gg_script = (gg_script)this.my_gg.GetComponent("gg_script");
		this.cube1 = GameObject.Find("cube1");
		this.cube2 = GameObject.Find("cube2");
		var new_position = this.transform.position;
		new_position.y = this.my_gg.transform.position.y;
		this.transform.position = new_position;
	}

	public virtual void Update()
	{
		this.step++;
		// Each frame covers 5% of the remaining turn, so the craft turns fast at first and then
		// settles on the target angles.
		this.transform.rotation = Quaternion.Slerp(this.transform.rotation, Quaternion.Euler(0, this.angle, this.rot_angle), 0.05f);
		this.transform.Translate(-Vector3.forward * this.speed);
		// step is incremented before this test, so bullet_rel counts frames 1 to 199. A shell
		// appears at 40, 80, 120 and 160, which is four shots in all.
		if (this.step < 200)
		{
			this.bullet_rel++;
			if (this.bullet_rel == 40)
			{
				Instantiate(this.shell, this.transform.position, Quaternion.Euler(0, 0, 0));
				this.bullet_rel = 0;
			}
		}

		if (this.hp <= 0)
		{
			if (UnityEngine.Random.value < this.my_gg_script.bonus_chance / 1.5f)
			{
				Instantiate(this.bonus_creator, this.transform.position, Quaternion.Euler(0, 0, 0));
			}

			if (UnityEngine.Random.value > 0.5f)
			{
				((GameObject)Instantiate(this.my_end, this.transform.position, this.transform.rotation)).transform.localScale = this.transform.localScale;
			}

			// Destroy takes effect after this Update, so the transform is still valid when the
			// explosion is placed 20 units above it.
			Destroy(this.gameObject);
			Instantiate(this.exp, new Vector3(this.transform.position.x, this.transform.position.y + 20, this.transform.position.z), this.transform.rotation);
		}

		if (this.hp > 0)
		{
			// flash is set to 1 and used up in the same frame, so white_mat shows for exactly one
			// frame per hp change and self_mat returns on the next.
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

		if (this.step > 50)
		{
			this.rel++;
			if (this.rel == 30)
			{
				this.rel = 0;
				// The checks run only once every 30 frames, so removal can come up to 29 frames
				// after the craft falls 50 units behind the camera or leaves the x range between
				// cube1 and cube2.
				if (this.transform.position.z < this.my_camera.transform.position.z - 50)
				{
					Destroy(this.gameObject);
				}

				if (this.transform.position.x < this.cube1.transform.position.x)
				{
					Destroy(this.gameObject);
				}

				if (this.transform.position.x > this.cube2.transform.position.x)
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
