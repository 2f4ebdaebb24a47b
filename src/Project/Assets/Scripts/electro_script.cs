/*
 * Runs a stationary obstacle whose work starts once it is within 450 units ahead of the camera in
 * z. It then turns electro_head half a degree per frame about z, in a direction chosen at Start.
 * Every 15th frame it checks whether it is more than 50 units behind the camera and destroys
 * itself if so. hp starts at 100 from the constructor and is copied to pre_hp in Start.
 */
using UnityEngine;

[System.Serializable]
public class electro_script : MonoBehaviour {

	public GameObject shell;
	private float my_x;
	private float my_z;
	
	public GameObject electro_head;
	public GameObject end;
	public GameObject exp;
	
    public int hp;
    
	private GameObject my_camera;

	private Vector3 pos;

	private int rel;
	
	private GameObject my_debug_info;
	private debug_info_script my_debug_info_script;
	
	private int rel1;
	private int rel2;
	
	private int flash;
	private int pre_hp;
	
	private Shader light_shader;
    private Shader norm_shader;
	
	private Component[] renderers;
	private Renderer curr_rend;

	public electro_script(){
		hp = 100;
	}

	// Use this for initialization
	
	private int random_rot;
	
	virtual public void Start () {
	
		// A coin flip sets random_rot. A value of 1 turns the head in the positive direction about
		// z, and 2 turns it in the negative direction.
		if(Random.value > 0.5)
		random_rot = 1;
		else
		random_rot = 2;
		
		pre_hp = hp;
		
		light_shader = Shader.Find("VertexLit");
        norm_shader = Shader.Find("VertexLit");
		
		// The renderers are collected here, but nothing in this class changes their materials.
		renderers = gameObject.GetComponentsInChildren(typeof(Renderer));
		
		my_camera = GameObject.Find("camera");

		my_debug_info = GameObject.Find("debug_info");
		my_debug_info_script = my_debug_info.GetComponent("debug_info_script") as debug_info_script;
	}

	// Update is called once per frame
	virtual public void Update () {
		if(transform.position.z < my_camera.transform.position.z + 450){
			
			if(random_rot == 1)
			electro_head.transform.Rotate(0f, 0f, 0.5f);
			else
			electro_head.transform.Rotate(0f, 0f, -0.5f);
			
			rel++;
			if(rel == 15){
				rel = 0;
				if(transform.position.z < my_camera.transform.position.z - 50) Destroy(gameObject);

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
