/*
 * Runs a train enemy placed at random on one of two fixed x lanes. While within 500 units ahead of
 * the camera it moves 2 units forward on z each frame and fires a fan of three shells every 60
 * frames from a cannon turned relative to gg. Beyond that range it is destroyed instead, so it has
 * to be in range from its first Update. Hits flash the model white for one frame, and zero hp
 * spawns a one-second wreck and an explosion, with three times the normal bonus chance.
 */
using UnityEngine;

[System.Serializable]

public class train2_script : MonoBehaviour
{
	public  GameObject shell;
	public  GameObject my_cannon;
	public  GameObject end;
	public  GameObject exp;
	public  int hp=5;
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
	
	private int step;
	private int bull_rel;
	private GameObject my_bull;
	private enemy_bullet1_script my_bull_script;
	private float my_x;


	 public Material white_mat;
	private Material self_mat;
	public  GameObject bonus_creator;

	void  Start ()
	{
		// Replaces the inspector hp with 40 before pre_hp copies it.
		hp=40;
	
		pre_hp=hp;
	
		light_shader = Shader.Find ("VertexLit");
		norm_shader = Shader.Find ("Specular");
		renderers=gameObject.GetComponentsInChildren(typeof(Renderer));
		self_mat=renderers[0].renderer.material;
		my_camera=GameObject.Find("camera");
		
		
		my_debug_info=GameObject.Find("debug_info");
		my_debug_info_script=my_debug_info.GetComponent("debug_info_script") as debug_info_script;

		my_x=Random.value;
		Vector3 my_pos=transform.position;
		// Even odds: a Random.value of 0.5 or less picks x 922.5637, otherwise x 877.6234; y and z
		// keep their placed values.
		if(my_x<=0.5f)
		{
		my_pos.x=922.5637f;
		}else
		{
		my_pos.x=877.6234f;
		
		}
		transform.position=my_pos;
	}
	void  Update ()
	{	
	
		if ( one_gg_load==0)
		{
			one_gg_load=1;
			my_gg=GameObject.Find("gg");
			my_gg_script=my_gg.GetComponent("gg_script") as gg_script;

			// Audio starts once, on the first Update, and only when gg's sound_enabled is 1.
			if(my_gg_script.sound_enabled==1)audio.Play();
		}


	
		if (transform.position.z < my_camera.transform.position.z + 500)
		{
		
	
		
			bull_rel+=1;
			
			// Fires once every 60 active frames, then restarts the count.
			if(bull_rel==60)
			{
				bull_rel=0;


				my_bull=Instantiate(shell,my_cannon.transform.position,my_cannon.transform.rotation) as GameObject;
				my_bull_script=my_bull.GetComponent("enemy_bullet1_script") as enemy_bullet1_script;
				// Each shell is pushed 70 units along the cannon's local -forward, which points
				// toward gg because the cannon looks away from it.
				my_bull_script.transform.Translate(-Vector3.forward*70);
				my_bull_script.transform.localScale=new Vector3(2,2,2);
				// Rotating after the push fans the three shells from the same point: +30 degrees
				// here, none for the second, and -30 for the third.
				my_bull_script.transform.Rotate(0,30,0);

				my_bull_script.speed=5;
				

				my_bull=Instantiate(shell,my_cannon.transform.position,my_cannon.transform.rotation) as GameObject;
				my_bull_script=my_bull.GetComponent("enemy_bullet1_script") as enemy_bullet1_script;
				my_bull_script.transform.Translate(-Vector3.forward*70);
				my_bull_script.transform.localScale=new Vector3(2,2,2);
				my_bull_script.speed=5;

				my_bull=Instantiate(shell,my_cannon.transform.position,my_cannon.transform.rotation) as GameObject;
				my_bull_script=my_bull.GetComponent("enemy_bullet1_script") as enemy_bullet1_script;
				my_bull_script.transform.Translate(-Vector3.forward*70);
				my_bull_script.transform.localScale=new Vector3(2,2,2);
				my_bull_script.transform.Rotate(0,-30,0);
				my_bull_script.speed=5;
						
			}
			
			// Slerp at 0.1 turns the cannon 10% of the way each frame toward facing away from gg.
			my_cannon.transform.rotation=Quaternion.Slerp(my_cannon.transform.rotation,Quaternion.LookRotation(my_cannon.transform.position-my_gg.transform.position),0.1f);



			// 2 units per frame with no stopping point, ten times train1's creep.
			Vector3 move_pos=transform.position;
			move_pos.z=move_pos.z+2;
			transform.position=move_pos;
			
			
			
			if (hp<=0)
			{
				if(Random.value<my_gg_script.bonus_chance*3)Instantiate(bonus_creator,transform.position,Quaternion.Euler(0,0,0));
				Destroy(gameObject);
				GameObject my_end=Instantiate(end,transform.position,transform.rotation) as GameObject;
				Instantiate(exp,new Vector3(transform.position.x,transform.position.y+20,transform.position.z),transform.rotation);  
				Destroy(my_end,1);
			}
			
			
			if(hp>0)
			{
				// Any hp change arms a flash: every renderer turns white for this one frame, and
				// self_mat comes back on the next.
				if(pre_hp!=hp)
				{
					pre_hp=hp;
					flash=1;
				}
				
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
		
		}else Destroy(gameObject);
	}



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
