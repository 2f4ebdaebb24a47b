/*
 * Runs a stationary truck target that does nothing until it is within 450 units ahead of the
 * camera. After that it flashes white for one frame when its hp changes. At zero hp it leaves a
 * one-second wreck the size of the truck, an explosion raised 20 units, and possibly a bonus. It
 * removes itself once it is 50 units behind the camera.
 */
using UnityEngine;

[System.Serializable]

public class truck_script : MonoBehaviour
{
	private float my_x;
	private float my_z;
	public  GameObject end;
	public  GameObject exp;
	public  int hp=20;
	private GameObject my_camera;
	private Vector3 pos;
	private int rel;
	
	private GameObject my_gg;
	private gg_script my_gg_script;
	private int one_gg_load;
	
	
	private int flash;
	private int pre_hp;
	private Shader light_shader;
	private Shader norm_shader;
	private Component[] renderers;
	private Renderer curr_rend;
	
	public  GameObject my_base;

	 public Material white_mat;
	private Material self_mat;
	public  GameObject bonus_creator;

	void  Start ()
	{
		pre_hp=hp;
	
		light_shader = Shader.Find ("VertexLit");
		norm_shader = Shader.Find ("Diffuse");
		renderers=gameObject.GetComponentsInChildren(typeof(Renderer));
		self_mat=renderers[0].renderer.material;
		my_camera=GameObject.Find("camera");
	}
	void  Update ()
	{
		if ( one_gg_load==0)
		{
			one_gg_load=1;
			my_gg=GameObject.Find("gg");
			// The camera is looked up again here, together with gg.
			my_camera=GameObject.Find("camera");
			my_gg_script=my_gg.GetComponent("gg_script") as gg_script;
		}

		if (transform.position.z < my_camera.transform.position.z + 450)
		{


			if (hp<=0)
			{
				// Destroy is deferred to the end of the frame, so the position and scale are still
				// valid for the wreck and explosion below.
				if(Random.value<my_gg_script.bonus_chance)Instantiate(bonus_creator,transform.position,Quaternion.Euler(0,0,0));
				Destroy(gameObject);
				GameObject my_end=Instantiate(end,transform.position,transform.rotation) as GameObject;
				// The wreck copies the truck's scale, so trucks of different sizes leave matching
				// wrecks.
				my_end.transform.localScale=transform.localScale;
				Instantiate(exp,new Vector3(transform.position.x,transform.position.y+20,transform.position.z),transform.rotation);  
				Destroy(my_end,1);
			}
			
			
			if(hp>0)
			{
				if(pre_hp!=hp)
				{
					pre_hp=hp;
					flash=1;
				}
				
				// A hp change sets flash to 1, giving exactly one white frame before self_mat is
				// restored.
				if(flash>0)
				{
					flash-=1;
					
					foreach (Renderer  rend in renderers)
					{
						rend.material=white_mat;
					}
				}else
				{
					foreach (Renderer  rend in renderers)
					{
						rend.material=self_mat;
					}
				}
				
			}
			rel+=1;
			// The behind-camera check runs every 3 frames, five times as often as the tank's.
			if(rel==3)
			{
				rel=0;
				if(transform.position.z < my_camera.transform.position.z - 50)Destroy(gameObject);
			}
			
			
			
		}
	}



	/// <summary>
	/// pause and play turn Update off and on by switching enabled.
	/// </summary>
	void  pause()
	{
		enabled=false;
	}
	
	void  play()
	{
		enabled=true;
	}

	void  Main(){}
}
