/*
 * Drives an enemy flier. It moves along -forward and, while still ahead of gg in z, slides
 * sideways toward gg's x, banking into the turn and levelling out when close. For its first 70
 * frames it fires paired bullets. When hit it flashes white for one frame. When hp reaches zero it
 * may drop a bonus, spawns wreck and explosion objects, and destroys itself. It also removes
 * itself once it is 50 units behind the camera.
 */
using UnityEngine;

[System.Serializable]
public class bronco_script : MonoBehaviour {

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
	
	private int side;
	
	private Vector3 cannon_position1;
	private Vector3 cannon_position2;
	private GameObject my_bullet;
	private enemy_bullet1_script my_bullet_script;
    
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

	public bronco_script(){}

	// Use this for initialization
	virtual public void Start () {
		// hp is set here in Start, so any value from the constructor or the inspector is
		// overwritten with 20.
		hp = 20;
		
		pre_hp = hp;
		
		light_shader = Shader.Find("VertexLit");
        norm_shader = Shader.Find("Diffuse");
		
		renderers = gameObject.GetComponentsInChildren(typeof(Renderer));
        
        // At least one child Renderer is required. Its material is restored after a flash.
        self_mat = renderers[0].renderer.material;
		
		my_camera = GameObject.Find("camera");
		
		my_gg = GameObject.Find("gg");
        my_gg_script = my_gg.GetComponent("gg_script") as gg_script;
		
		// The base speed of 0.4 to 0.8 is divided by gg's fps_mode. With fps_mode 2 the range
		// becomes 0.2 to 0.4.
		speed = (0.4f + Random.value * 0.4f) /  my_gg_script.fps_mode;
	}

	// Update is called once per frame
	virtual public void Update () {
		// The cannon points are offset along world axes, 5 units to each side and 20 back in z,
		// whatever the current rotation.
		cannon_position1 = new Vector3(transform.position.x - 5, transform.position.y, transform.position.z - 20);
		cannon_position2 = new Vector3(transform.position.x + 5, transform.position.y, transform.position.z - 20);
	
		step++;
		transform.Translate(-Vector3.forward * speed);
		
		// The side step is the x gap divided by 15, capped at 3. A 30-unit gap moves 2 units per
		// frame, and a 60-unit gap would give 4, so it is capped to 3.
		float side_rel = Vector2.Distance(new Vector2(my_gg.transform.position.x, 0), new Vector2(transform.position.x, 0)) / 15;
		if(side_rel > 3) side_rel = 3;
		
		// Steering only happens while the flier's z is greater than gg's. Moving toward +x slerps
		// the roll toward -30 degrees, and the opposite case uses +30.
		if(my_gg.transform.position.x > transform.position.x){
			if(transform.position.z > my_gg.transform.position.z){
				Vector3 tmp_pos = transform.position;
				tmp_pos.x = transform.position.x + side_rel;
				transform.position = tmp_pos;
				transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(0, 0, -30), 0.1f);
			}
		}
		if(my_gg.transform.position.x < transform.position.x){
			if(transform.position.z > my_gg.transform.position.z){
				Vector3 tmp_pos = transform.position;
				tmp_pos.x = transform.position.x - side_rel;
				transform.position = tmp_pos;
				transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(0, 0, 30), 0.1f);
			}
		}
		// Within 15 units the step is under 1 per frame, and the roll eases back to level.
		if(Vector2.Distance(new Vector2(my_gg.transform.position.x, 0), new Vector2(transform.position.x, 0)) < 15){
			if(transform.position.z > my_gg.transform.position.z)
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(0, 0, 0), 0.1f);
		}
		
		// bullet_rel reaches 13 at steps 13, 26, 39, 52 and 65. That makes five volleys of two
		// bullets before firing stops at step 70.
		if(step < 70){
			bullet_rel++;
			if(bullet_rel == 13){
			my_bullet = Instantiate(shell, cannon_position1, Quaternion.identity) as GameObject;
			my_bullet_script = my_bullet.GetComponent("enemy_bullet1_script") as enemy_bullet1_script;
			// The speed is set right after Instantiate, before the bullet's Start runs. That Start
			// raises anything below 2.5 to 2.5, so with fps_mode 4 the value 1.25 becomes 2.5.
			my_bullet_script.speed = 5 / my_gg_script.fps_mode;
			my_bullet = Instantiate(shell, cannon_position2, Quaternion.identity) as GameObject;
			my_bullet_script = my_bullet.GetComponent("enemy_bullet1_script") as enemy_bullet1_script;
			my_bullet_script.speed = 5 / my_gg_script.fps_mode;
			bullet_rel = 0;
			}
		}
		
		
		// Destroy is deferred to the end of the frame, so the explosion spawned afterwards still
		// uses this position, 20 units higher.
		if(hp <= 0){ // when head destroyed
		
			if(Random.value < my_gg_script.bonus_chance)
			Instantiate(bonus_creator, transform.position, Quaternion.Euler(0, 0, 0));
		
		Instantiate(my_end, transform.position, transform.rotation);
		
		Destroy(gameObject);
		
		Instantiate(exp, new Vector3(transform.position.x, transform.position.y + 20, transform.position.z), transform.rotation);

		
		}

		if(hp > 0){
				// Any drop in hp shows white_mat on every renderer for the next frame only.
				if(pre_hp != hp){
					pre_hp = hp;
					flash = 1;
				}
				if(flash > 0){
					flash --;
					foreach(Renderer tmprend in renderers){
						tmprend.renderer.material = white_mat;
					}
				}else{
					foreach(Renderer tmprend in renderers){
						tmprend.renderer.material = self_mat;
					}
				}
		}

		// Every 15th frame the flier destroys itself if it lies more than 50 units behind the
		// camera in z.
		rel++;
			if(rel == 15){
				rel = 0;
				if(transform.position.z < my_camera.transform.position.z - 50) Destroy(gameObject);

			}
	}
	virtual public void pause()
    {
        enabled = false;
    }

    virtual public void play()
    {
        enabled = true;
    }
	
	virtual public void Main (){}
}
