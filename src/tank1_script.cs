/*
 * Runs a tank that does not move. While it is within 450 units ahead of the camera, it fires two
 * shells along its own facing in each 120-frame cycle, flashes white for one frame when hp
 * changes, and destroys itself once 50 units behind the camera. At zero hp it may drop a bonus,
 * spawns a wreck removed after one second and an explosion 20 units up, then destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class tank1_script : MonoBehaviour {
	
	public GameObject shell;
	
	private float my_x;
	private float my_z;
	public GameObject end;
	
	public GameObject exp;
	
	public int hp = 10;
	
	
	private GameObject my_camera;
	
	private Vector3 pos;
	
	
	private int rel;
	
	private int rel1;
	private int rel2;
	
	
	

	
	public GameObject bonus_creator;
	
	private int flash;
	private int pre_hp;
	private Shader light_shader;
	private Shader norm_shader;
	
	private Component[] renderers;
	private Renderer curr_rend;
	
	public Material white_mat;
	private Material self_mat;

	private int one_gg_load;
	
	private GameObject my_gg = null;
	private gg_script my_gg_script;
	
	
	
	public virtual void  Start (){
		pre_hp = hp;
		
		light_shader = Shader.Find("VertexLit");
		norm_shader = Shader.Find("Diffuse"); 
		
		renderers = gameObject.GetComponentsInChildren(typeof(Renderer));

		self_mat = renderers[0].renderer.material;

		my_camera = GameObject.Find("camera");
		
		
	}
	
	public virtual void  Update (){
		
		
		// gg is fetched once, on the first Update, because only the bonus roll at death needs it.
		if (one_gg_load == 0) {
			one_gg_load = 1;
			my_gg = GameObject.Find("gg");
			my_gg_script = my_gg.GetComponent("gg_script") as gg_script;
		}
		
		if (transform.position.z < my_camera.transform.position.z + 450) {
		
		if (hp <= 0) {
			if (Random.value < my_gg_script.bonus_chance) Instantiate(bonus_creator, transform.position, Quaternion.Euler(0, 0, 0));
			
			// Destroy is deferred to the end of the frame, so transform stays readable for the
			// spawns below.
			Destroy(gameObject);
			GameObject end1 = Instantiate(end, transform.position, transform.rotation) as GameObject;
			end1.transform.localScale = transform.localScale;
			
			Instantiate(exp, new Vector3(transform.position.x, transform.position.y+20, transform.position.z), transform.rotation);
			
			Destroy(end1, 1);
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
			
		
		
		rel++;
		
		if (rel == 15) {
			rel = 0;
			
			// This distance check runs every 15 frames.
			if (transform.position.z < my_camera.transform.position.z - 50) Destroy(gameObject);
		}
		
		
		
		
		rel1++;
		// rel1 passes 70 at frame 71; from then rel2 reaches 30 at frame 100 and 50 at frame 120,
		// one shell each, and both counters reset.
		if (rel1 > 70) {
			rel2++;
			
			GameObject my_bullet;
			
			if (rel2 == 30) {
				my_bullet = Instantiate(shell, transform.position, transform.rotation) as GameObject;
				// The shell is twice the tank's scale.
				my_bullet.transform.localScale = transform.localScale*2; 
			}
			
			if (rel2 == 50) {
				my_bullet = Instantiate(shell, transform.position, transform.rotation) as GameObject;
				my_bullet.transform.localScale = transform.localScale*2; 
				
				rel1 = 0;
				rel2 = 0;				
			}
		
			
			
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
