/*
 * Spawns a plane 100 units ahead of the camera at gg's height, placed at a random side just
 * outside the cube1 to cube2 span unless turn is 3 or 4. The plane sweeps forward while its yaw
 * rate grows, fires shells at gg between steps 50 and 110, then swings toward a 180 degree yaw,
 * speeds up and climbs. It destroys itself after step 150 or at zero hp, when it may drop a bonus
 * and spawns a wreck and an explosion.
 */
using UnityEngine;

[System.Serializable]
public class stealth_script : MonoBehaviour {
	
	private GameObject my_gg = null;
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
	private GameObject cube1;
	private GameObject cube2;
	public float start_x;
	public float end_x;
	
	private float rotate_speed = 1;
	
	private int flash;
	private int pre_hp;
	private Shader light_shader;
	private Shader norm_shader;
	
	private Component[] renderers;
	private Renderer curr_rend;
	
	public Material white_mat;
	private Material self_mat;
	
	public GameObject bonus_creator;
	
	public GameObject my_end;
	public virtual void  Start (){
		
		// hp is forced to 10, whatever the inspector holds.
		hp = 10;
		pre_hp = hp;
		
		light_shader = Shader.Find("VertexLit");
		norm_shader = Shader.Find("Diffuse"); 
		
		renderers = gameObject.GetComponentsInChildren(typeof(Renderer));

		self_mat = renderers[0].renderer.material;

		my_camera = GameObject.Find("camera");
		
		my_gg = GameObject.Find("gg");
		my_gg_script = my_gg.GetComponent("gg_script") as gg_script;
		
		// Speed is 4 to 4.3, divided by fps_mode.
		speed = (4+Random.value*0.3f)/my_gg_script.fps_mode;

		
		cube1 = GameObject.Find("cube1");
		cube2 = GameObject.Find("cube2");
		
		start_x = cube1.transform.position.x;
		end_x = cube2.transform.position.x;
		
		// start_x lands between 50 and 150 units below cube1's x; with cube1 at 0 and a draw of
		// 0.4, it is -110.
		start_x -= 150;
		start_x += 100*Random.value;
		
		end_x += 150;
		end_x -= 100*Random.value;
		
		
		Vector3 new_pos;
		
		// Turn values 3 and 4 keep the placed x and direction; any lower value, including 0, flips
		// a coin between start_x with turn 1 and end_x with turn 2.
		if (turn < 3) {
			if (Random.value > 0.5f) {
				new_pos = transform.position;
				new_pos.x = start_x;
				transform.position = new_pos;
				turn = 1;
			} else {
				new_pos = transform.position;
				new_pos.x = end_x;
				transform.position = new_pos;
				turn = 2;
			}
		}
		
		new_pos = transform.position;
		new_pos.z = my_camera.transform.position.z+100;
		transform.position = new_pos;
		
		


		new_pos = transform.position;
		new_pos.y = my_gg.transform.position.y;
		transform.position = new_pos;
		
		
		
		
		
		
	}
	
	public virtual void  Update (){
		
		step++;
		
		transform.Translate(Vector3.forward*speed);
		
		// From step 61, speed drops 0.005 per frame while positive, and the yaw rate rises by 0.06
		// until it reaches 3.
		if (step > 60 && speed > 0 ) {
			speed -= 0.005f;
			if (rotate_speed < 3) rotate_speed += 0.06f;
		} 
		
		
		if (step > 100) {
			// After step 100 the plane turns 10% of the way to a 180 degree yaw each frame, and
			// speed gains 0.1 per frame, far more than the 0.005 taken above.
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(0, 180, 0), 0.1f);
			speed += 0.1f;
		}
		
		
		if (turn == 1 || turn == 3)  if (transform.rotation.y < 180) transform.Rotate(0, rotate_speed, 0); 
		if (turn == 2 || turn == 4)	 if (transform.rotation.y < 180) transform.Rotate(0, -rotate_speed, 0);
		
		
		
		// bullet_rel counts only during steps 51 to 109, so shells leave at steps 65, 80 and 95.
		if (step > 50 && step < 110) {
			bullet_rel++;
			
			if (bullet_rel == 15) {
				GameObject my_bullet = Instantiate(shell, transform.position, transform.rotation) as GameObject;
				
				my_bullet.transform.LookAt(my_gg.transform);
				my_bullet.transform.Rotate(0, 180, 0);
				
				enemy_bullet1_script my_bullet_script = my_bullet.GetComponent("enemy_bullet1_script") as enemy_bullet1_script;
				
				my_bullet_script.speed = 5;
				my_bullet_script.transform.localScale = new Vector3(2, 2, 2);
				bullet_rel = 0;
				
				
				
				

			}
		}
		
		
		
		if (step > 100) {
			Vector3 new_pos = transform.position;
			new_pos.y += 3;
			transform.position = new_pos;
		}
		
		
		
		if (hp <= 0) {
			if (Random.value < my_gg_script.bonus_chance) Instantiate(bonus_creator, transform.position, Quaternion.Euler(0, 0, 0));
			
			Instantiate(my_end, transform.position, transform.rotation);
			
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
		
		
		
		
		
		
		
		
		
		
		// Lifetime is fixed at 150 frames, with no camera distance check.
		if (step > 150) Destroy(gameObject);
		
		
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
