/*
 * Drives an enemy plane. It is snapped to gg's height at Start, then flies along -forward at a
 * random slow speed. When step reaches step2 it fires a shell in one of three directions. When hit
 * it flashes white for one frame. On death it may drop a bonus and spawns a scaled wreck and an
 * explosion. It removes itself once it is 50 units behind the camera.
 */
using UnityEngine;

[System.Serializable]
public class f111_script : MonoBehaviour {

	private GameObject my_gg;
    private gg_script my_gg_script;
	
	private float speed;
	
	private int step;
	
	public int hp;
	
	public GameObject exp;
	
	private int rel;
	private Vector3 pos;
	private GameObject my_camera;
	
	private int flash;
	private int pre_hp;
	
	private Shader light_shader;
    private Shader norm_shader;
	
	private Component[] renderers;
	private Renderer curr_rend;
	
	private float rot;
	private int step2;
	private float rot2;
	
	public f111_script(){
		hp = 5;
		// step2 is the frame of the first shot and falls in the range 0 to 100.
		step2 = (int)Mathf.Ceil(Random.value * 100);
	}

    public Material white_mat;
    private Material self_mat;
    
    public GameObject end;
    
    public GameObject bonus_creator;
    public GameObject shell;
    
	virtual public void Start () {
		
		pre_hp = hp;
		
		light_shader = Shader.Find("VertexLit");
        norm_shader = Shader.Find("Diffuse");
		
		renderers = gameObject.GetComponentsInChildren(typeof(Renderer));
        
        self_mat = renderers[0].renderer.material;
		
		my_camera = GameObject.Find("camera");
		
		my_gg = GameObject.Find("gg");
        my_gg_script = my_gg.GetComponent("gg_script") as gg_script;
		
		// The speed is 0.2 to 0.4 and, unlike the bronco flier's, is not divided by fps_mode.
		speed = 0.2f + Random.value * 0.2f;
		
		// Only y is overwritten, so the plane flies level with gg while keeping its placed x and
		// z.
		float u_y = my_gg.transform.position.y;
		
		Vector3 tmp_pos = transform.position;
		tmp_pos.y = u_y;
		transform.position = tmp_pos;
		
		rot2 = Random.value;
	}

	// Update is called once per frame
	virtual public void Update () {
		
		step++;
		
		if(step == step2){
			// Ceil of value times 3 gives 1, 2 or 3, which picks a yaw of 45, -45 or 0 degrees.
			// With a 50% chance step resets to 0, so another shot follows after step2 more frames.
			// Otherwise step passes step2 and the plane stops firing.
			float uu = Mathf.Ceil(Random.value * 3);
			if(uu == 1) Instantiate(shell, transform.position, Quaternion.Euler(0, 45, 0));
			if(uu == 2) Instantiate(shell, transform.position, Quaternion.Euler(0, -45, 0));
			if(uu == 3) Instantiate(shell, transform.position, Quaternion.Euler(0, 0, 0));
			if(Random.value > 0.5) step = 0;
		}
		
		transform.Translate(-Vector3.forward * speed);
		
		if(hp <= 0){ // when head destroyed
        if(Random.value < my_gg_script.bonus_chance)
        Instantiate(bonus_creator, transform.position, Quaternion.Euler(0, 0, 0));
		
		GameObject mytmp_end = Instantiate(end, transform.position, Quaternion.Euler(0, 0, 0)) as GameObject;
		
		// The wreck copies this plane's scale so it matches the plane's size.
		mytmp_end.transform.localScale = transform.localScale;
		
		Destroy(gameObject);
		
		Instantiate(exp, new Vector3(transform.position.x, transform.position.y + 20, transform.position.z), transform.rotation);
		
		}
		
		if(hp > 0){
				// Any drop in hp shows white_mat on every renderer for one frame before self_mat
				// is restored.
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
		
		// Every 15th frame the plane destroys itself if it is more than 50 units behind the camera
		// in z.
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
