/*
 * Runs a ground turret that holds the scene's scrolling while it is near the camera. It always
 * spins the my_lazer child. Once it is within 450 units ahead of the camera in z, it fires shells
 * from my_head at random intervals, flashes white when hit, and checks for death and for having
 * fallen behind. Within 250 units it brakes the shared gg_script.scroll_speed to zero. On death it
 * sets the speed back to 0.7 and spawns wreck and explosion objects. Other scripts are expected to
 * lower hp, and the change is detected by comparing hp with pre_hp.
 */
using UnityEngine;

[System.Serializable]
public class booth_script : MonoBehaviour {

	private float my_x;
	private float my_z;
	public GameObject end;

	public GameObject exp;
	public GameObject my_head;
    public GameObject my_lazer;
    
    public int lazer_angle;
    
	public GameObject shell;
	public int hp;
    
	private GameObject my_camera;

	private Vector3 pos;
	private int rel;
	
	private GameObject my_debug_info;
	private debug_info_script my_debug_info_script;
	
	private int flash;
	private int pre_hp;
	
	private Shader light_shader;
    private Shader norm_shader;
	
	private Component[] renderers;
	private Renderer curr_rend;
	
	private GameObject my_gg;
    private gg_script my_gg_script;
    
    private int one_gg_load;
    
    public GameObject bonus_creator;

	private int bullet_rel;
	private int random_rel;
    
    public Material white_mat;
    private Material self_mat;
    
    public booth_script(){
		hp = 5;
	}

	// Use this for initialization
    
    private int rotate_dir;
    
	virtual public void Start () {
		// Turrets placed right of x = 905 spin the laser at +10 degrees per frame. All others keep
		// rotate_dir at 0 and spin it at -10.
		if(transform.position.x > 905) rotate_dir = 1;
		
		pre_hp = hp;
		
		// The first shot waits 10 to 110 frames. Later waits are rerolled to 100 to 200.
		random_rel = (int)(10 + Mathf.Ceil(Random.value * 100));
		
		light_shader = Shader.Find("VertexLit");
        norm_shader = Shader.Find("Specular");
		
		renderers = gameObject.GetComponentsInChildren(typeof(Renderer));
        
        // The hierarchy must contain at least one Renderer. The first one's material is the normal
        // material restored after a hit flash.
        self_mat = renderers[0].renderer.material;
		
		my_camera = GameObject.Find("camera");

		my_debug_info = GameObject.Find("debug_info");
		my_debug_info_script = my_debug_info.GetComponent("debug_info_script") as debug_info_script;
	}

	// Update is called once per frame
	virtual public void Update () {
    	if(rotate_dir == 1) my_lazer.transform.Rotate(0, 10, 0);
        else my_lazer.transform.Rotate(0, -10, 0);
    
		// The gg lookup happens on the first Update rather than in Start. one_gg_load makes it
		// happen only once.
		if(one_gg_load == 0){
            
            one_gg_load = 1;
            my_gg = GameObject.Find("gg");
            my_gg_script = my_gg.GetComponent("gg_script") as gg_script;
            if(my_gg_script.sound_enabled == 1){
            }
        }

		if(transform.position.z < my_camera.transform.position.z + 450){
            
            bullet_rel++;
            if(bullet_rel > random_rel){
                
                bullet_rel = 0;
                
                random_rel = (int)(100 + Mathf.Ceil(Random.value * 100));
                
                Instantiate(shell, my_head.transform.position, transform.rotation);
            }
            
            
			my_head.transform.Rotate(0, 0, 5);
			
			
			
			// The bonus roll uses three times gg's bonus_chance. Destroy takes effect only after
			// this frame, so the spawns below still read this transform. The braking block further
			// down also runs once more, so a turret within 250 units leaves scroll_speed at 0.6
			// rather than 0.7.
			if(hp <= 0){ // when head destroyed
                if(Random.value < my_gg_script.bonus_chance * 3)
                    Instantiate(bonus_creator, transform.position, 
                        Quaternion.Euler(0, 0, 0));
			Destroy(gameObject);
            GameObject mytmp_obj = Instantiate(end, transform.position, transform.rotation) as GameObject;

			Instantiate(exp, new Vector3(transform.position.x, transform.position.y + 20, transform.position.z), transform.rotation);

			// The wreck object is removed one second after it appears.
			Destroy(mytmp_obj, 1);

			my_gg_script.scroll_speed = 0.7f;
			}
			
			if(hp > 0){
				// A drop in hp sets flash to 2, so the turret renders with white_mat for two
				// frames. Children named booth_plane or booth_ef keep their own material.
				if(pre_hp != hp){
					pre_hp = hp;
					flash = 2;
				}
				if(flash > 0){
					flash --;
					foreach(Renderer tmprend in renderers){
						if(tmprend.gameObject.name != "booth_plane" && tmprend.gameObject.name != "booth_ef")
						tmprend.renderer.material = white_mat;
					}
				}else{
					foreach(Renderer tmprend in renderers){
						if(tmprend.gameObject.name != "booth_plane" && tmprend.gameObject.name != "booth_ef")
						tmprend.renderer.material = self_mat;
					}
				}
			}
			
			// Every 15th frame the turret destroys itself if it is more than 50 units behind the
			// camera in z.
			rel ++;
			if(rel == 15){
				rel = 0;
				if(transform.position.z < my_camera.transform.position.z - 50) Destroy(gameObject);
			}
		}
		
		if(transform.position.z < my_camera.transform.position.z + 250){
			
			// The speed falls 0.1 per frame. From 0.7 it reaches zero after about 7 frames, and
			// the clamp stops float drift from leaving it slightly negative.
			if(my_gg_script.scroll_speed > 0){
				my_gg_script.scroll_speed = my_gg_script.scroll_speed - 0.1f;
				if(my_gg_script.scroll_speed < 0) my_gg_script.scroll_speed = 0;
			}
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
