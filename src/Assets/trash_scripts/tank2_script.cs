/*
 * Runs a ground tank that does nothing until it comes within 450 units ahead of the camera. It
 * then wanders toward random points between the x positions of the objects cube1 and cube2, while
 * its cannon tracks the object gg and fires three shells in each 120-frame cycle. A change in hp
 * since the last frame turns every renderer white for one frame. At zero hp it may drop a bonus,
 * spawns a wreck whose cannon keeps this turret's rotation, spawns an explosion and destroys
 * itself; it also destroys itself once 50 units behind the camera.
 */
using UnityEngine;

[System.Serializable]
public class tank2_script : MonoBehaviour {
	
	public GameObject shell;
	public GameObject my_cannon;
	private float my_x;
	private float my_z;
	public GameObject end;
	
	public GameObject exp;
	
	/// <summary>
	/// Start overwrites this with 50, so the initial value set here or in the inspector does not
	/// reach play.
	/// </summary>
	public int hp = 100;
	
	
	private GameObject my_camera;
	
	private Vector3 pos;
	
	
	private int destroy_rel;
	private int cannon_rel;
	private int position_rel;
	
	private float start_x;
	private float end_x;
	private float speed;
	
	private float go_x;
	private float go_z;
	
	private GameObject my_gg = null;
	private gg_script my_gg_script;
	
	/// <summary>
	/// Counts active frames; the hull moves only while step is between 201 and 599.
	/// </summary>
	private int step;
	
	
	private GameObject my_bullet;
	private enemy_bullet1_script my_bullet_script;
	
	private int flash;
	private int pre_hp;
	private Shader light_shader;
	private Shader norm_shader;
	
	private Component[] renderers;
	private Renderer curr_rend;
	
	public GameObject bonus_creator;
	
	private int one_gg_load;
	
	public Material white_mat;
	private Material self_mat;
	
	public virtual void  Start (){
		
		hp = 50;
		pre_hp = hp;
		
		light_shader = Shader.Find("VertexLit");
		norm_shader = Shader.Find("Diffuse"); 
		
		renderers = gameObject.GetComponentsInChildren(typeof(Renderer));

		// Only the first child renderer's material is kept, and after a flash every renderer gets
		// this one material back.
		self_mat = renderers[0].renderer.material;

		// Speed falls between 0.5 and 1.0 units per frame.
		speed = 0.5f + Random.value*0.5f;
		
		
		
		go_x = transform.position.x;
		// The first target is 50 units straight ahead in z at the spawn x.
		go_z = transform.position.z + 50;
		
		start_x = GameObject.Find("cube1").transform.position.x;
		end_x = GameObject.Find("cube2").transform.position.x;
		
		
		my_camera = GameObject.Find("camera");
		
		
		
		
		
		
	}
	
	public virtual void  Update (){
		
		// gg is looked up once, on the first Update rather than in Start, so it only has to exist
		// by then.
		if (one_gg_load == 0) {
			one_gg_load = 1;
			my_gg = GameObject.Find("gg");
			my_gg_script = my_gg.GetComponent("gg_script") as gg_script;
			my_camera = GameObject.Find("camera");
		}
		
		// Everything below, including death and cleanup, runs only while the tank is less than 450
		// units ahead of camera z; a tank farther out stays frozen.
		if (transform.position.z < my_camera.transform.position.z + 450) {
		
		position_rel++;
		if (position_rel == 40) {
			position_rel = 0;
			// Every 40 frames a new x is drawn uniformly across the cube span and the target moves
			// 50 further in z; with start_x -100, end_x 100 and a draw of 0.25, go_x is -50.
			go_x = start_x + Random.value * (end_x - start_x);
			go_z += 50;
		}
		
		
		step++;
		if (step > 200 && step < 600) {
			// The target uses the tank's own height so the hull only yaws, turning 10% of the
			// remaining angle each frame.
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(new Vector3(go_x, transform.position.y, go_z) - transform.position), 0.1f);
			transform.Translate(Vector3.forward*speed);
		}
		
		// The turret turns 20% of the way toward gg every frame, in all axes.
		my_cannon.transform.rotation = Quaternion.Slerp(my_cannon.transform.rotation, Quaternion.LookRotation(my_gg.transform.position - my_cannon.transform.position), 0.2f);
		
		cannon_rel++;
		// Shells leave at counts 100, 110 and 120; the reset at 120 restarts the cycle.
		if (cannon_rel == 100) {
			my_bullet = Instantiate(shell, my_cannon.transform.position, my_cannon.transform.rotation) as GameObject;
			
			// After the half turn, moving 60 along the shell's back puts it 60 units out along the
			// barrel.
			my_bullet.transform.Rotate(0, 180, 0);
			my_bullet.transform.Translate(-Vector3.forward*60);
			
			
			my_bullet.transform.localScale = new Vector3(2, 2, 2);
			my_bullet_script = my_bullet.GetComponent("enemy_bullet1_script") as enemy_bullet1_script;
			
			my_bullet_script.speed = 8;
		}
		
		if (cannon_rel == 110) {
			my_bullet = Instantiate(shell, my_cannon.transform.position, my_cannon.transform.rotation) as GameObject;
			
			my_bullet.transform.Rotate(0, 180, 0);
			my_bullet.transform.Translate(-Vector3.forward*60);
			
			
			my_bullet.transform.localScale = new Vector3(2, 2, 2);
			my_bullet_script = my_bullet.GetComponent("enemy_bullet1_script") as enemy_bullet1_script;
			
			my_bullet_script.speed = 8;
		}
		
		if (cannon_rel == 120) {
			my_bullet = Instantiate(shell, my_cannon.transform.position, my_cannon.transform.rotation) as GameObject;
			
			my_bullet.transform.Rotate(0, 180, 0);
			my_bullet.transform.Translate(-Vector3.forward*60);
			
			
			my_bullet.transform.localScale = new Vector3(2, 2, 2);
			my_bullet_script = my_bullet.GetComponent("enemy_bullet1_script") as enemy_bullet1_script;
			
			my_bullet_script.speed = 8;
			
			

			
			cannon_rel = 0;
		}
		
		
		if (hp <= 0) {
			if (Random.value < my_gg_script.bonus_chance) Instantiate(bonus_creator, transform.position, Quaternion.Euler(0, 0, 0));
			
			GameObject end1 = Instantiate(end, transform.position, transform.rotation) as GameObject;
			end1.transform.localScale = transform.localScale;
			
			tank2_end_script end1_script = end1.GetComponent("tank2_end_script") as tank2_end_script;
			end1_script.my_cannon.transform.rotation = my_cannon.transform.rotation;
			
			
			
			Instantiate(exp, new Vector3(transform.position.x, transform.position.y+20, transform.position.z), transform.rotation);
			
			Destroy(gameObject);
		}
		
		
		
		
		
		
		
		
		
		
		if (hp > 0) {
			
			// flash = 1 gives exactly one white frame for each frame in which hp changed.
			if (pre_hp != hp) {
				pre_hp = hp;
				
				flash = 1;
			}
			
			
			if (flash > 0) {
				flash-- ;
				
				foreach (Renderer renderer in renderers) renderer.material = white_mat;
				
			} else {
				foreach (Renderer renderer in renderers) renderer.material = self_mat;
				
			}
			
			
		}
		
		
		
		destroy_rel++;
		// The behind-camera check runs every 30 frames.
		if (destroy_rel == 30) {
			destroy_rel = 0;
			
			if (transform.position.z < my_camera.transform.position.z - 50) Destroy(gameObject);
		}
		
		}
		
		
		
		
		
		
		
		
	}
	public virtual void pause() { 
		 this.enabled = false; 
	}
	public virtual void play() { 
		 this.enabled = true; 
	}
	public virtual void Main() {
	}
}
