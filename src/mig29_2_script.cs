/*
 * Flies a plane forward every frame at a speed scaled by gg_script.fps_mode. Depending on turn, it
 * yaws right or left for a span of steps, fires three shells aimed at gg, and then rolls. A change
 * in hp turns every renderer white for one frame. At zero hp it may drop a bonus, spawns a wreck
 * and an explosion, and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class mig29_2_script : MonoBehaviour {
	

	private GameObject my_gg = null;
	private gg_script my_gg_script;

	private float speed;
	private int step;
	private int bullet_rel;
	
	public int hp;
	
	public GameObject exp;

	
	private int rel;
	
	private Vector3 pos;
	
	private GameObject my_camera;

	private float start_x;
	
	private int flash;
	private int pre_hp;
	private Shader light_shader;
	private Shader norm_shader;
	
	private Component[] renderers;
	private Renderer curr_rend;
	
	public int turn;

	public GameObject shell;

	public Material white_mat;
	private Material self_mat;
	
	public GameObject my_end;
	
	public GameObject bonus_creator;
	public virtual void  Start (){
		pre_hp = hp;
		
		light_shader = Shader.Find("VertexLit");
		norm_shader = Shader.Find("Diffuse"); 
		
		renderers = gameObject.GetComponentsInChildren(typeof(Renderer));

		self_mat = renderers[0].renderer.material;
		
		
		my_camera = GameObject.Find("camera");
		
		my_gg = GameObject.Find("gg");
		my_gg_script = my_gg.GetComponent("gg_script") as gg_script;
		

		
		// A higher fps_mode gives a smaller step per frame; with fps_mode 2, speed is 1.15.
		speed = 2.3f/my_gg_script.fps_mode;
		
		
		start_x = transform.position.x;




		// turn 1 faces +x and any other value faces -x; only turns 1 and 2 yaw later, so other
		// values fly straight.
		if (turn == 1) transform.rotation = Quaternion.Euler(0, 90, 0);
		else  transform.rotation = Quaternion.Euler(0, -90, 0);
		
		
		
		
		
	}
	
	public virtual void  Update (){
		
		transform.Translate(Vector3.forward*speed);
		
		step++;
		
		// Steps 51 to 159 are 109 frames, so a turn adds up to 436 degrees of yaw.
		if (turn == 1 && step > 50 && step < 160) transform.Rotate(0, 4, 0);
		if (turn == 2 && step > 50 && step < 160) transform.Rotate(0, -4, 0);
		
		// After step 160 the plane rolls 5 degrees per frame about its forward axis.
		if (step > 160) transform.Rotate(0, 0, 5);
		
		GameObject my_bullet;
		
		if (step == 60) {
			my_bullet = Instantiate(shell, transform.position, transform.rotation) as GameObject;
			my_bullet.transform.LookAt(my_gg.transform);
			// The shell is aimed at gg and then flipped, so its own forward points away from gg.
			my_bullet.transform.Rotate(0, 180, 0);
			
		}
		
		if (step == 70) {
			my_bullet = Instantiate(shell, transform.position, transform.rotation) as GameObject;
			my_bullet.transform.LookAt(my_gg.transform);
			my_bullet.transform.Rotate(0, 180, 0);
			
		}
		
		if (step == 80) {
			my_bullet = Instantiate(shell, transform.position, transform.rotation) as GameObject;
			my_bullet.transform.LookAt(my_gg.transform);
			my_bullet.transform.Rotate(0, 180, 0);
			
		}
		
		
		
		if (hp <= 0) {
			if (Random.value < my_gg_script.bonus_chance) Instantiate(bonus_creator, transform.position, Quaternion.Euler(0, 0, 0));
			
			GameObject end = Instantiate(my_end, transform.position, transform.rotation) as GameObject;
			end.transform.localScale = transform.localScale;
			
			// Destroy takes effect at the end of the frame, so the transform can still be read for
			// the explosion below.
			Destroy(gameObject);
			Instantiate(exp, new Vector3(transform.position.x, transform.position.y+20, transform.position.z), transform.rotation);
		}
		
		
		
		if (hp > 0) {
			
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
		
		
		
		
		
		// The behind-camera check starts only after step 100 and then runs every 15 frames.
		if (step > 100) {
			rel++;
			if (rel == 15) {
				rel = 0;
				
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
