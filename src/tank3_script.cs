/*
 * Drives a patrolling tank that stays idle until it is within 500 units ahead of the camera. Once
 * active it drives sideways, swinging its heading back and forth, and later parks, while its
 * cannon first holds a fixed angle and then tracks the object named gg. It fires pairs of shells
 * from a muzzle marker detached from the tank. Any change in hp flashes the model white for one
 * frame, and zero hp spawns a wreck, an explosion and possibly a bonus.
 */
using UnityEngine;

[System.Serializable]

public class tank3_script : MonoBehaviour
{
	public  GameObject shell;
	public  GameObject cannon_point;
	private float my_x;
	private float my_z;
	public  GameObject end;
	public  GameObject exp;
	public  int hp=70;
	private GameObject my_camera;
	private Vector3 pos;
	private int rel;
	private int rel1;
	private int rel2;
	
	/// <summary>
	/// Patrol heading: 1 eases toward yaw 180, 2 toward yaw 360, and 0 once the tank has parked and
	/// stops turning.
	/// </summary>
	private int dir=1;
	/// <summary>
	/// Frames spent on the current heading; it is reset at 150 to swap heading.
	/// </summary>
	private int step;
	
	private float pos_z;
	
	private int flash;
	private int pre_hp;
	private Shader light_shader;
	private Shader norm_shader;
	private Component[] renderers;
	private Renderer curr_rend;
	
	public  GameObject my_cannon;
	private float speed;
	/// <summary>
	/// Active frames since waking; it triggers parking after 400 and moves the cannon from fixed to
	/// aimed fire at 10.
	/// </summary>
	private int step2;
	private int one_gg_load;
	private GameObject my_gg;
	private gg_script my_gg_script;
	
	 public Material white_mat;
	private Material self_mat;
	public  GameObject bonus_creator;
	
	void  Start ()
	{
		pre_hp=hp;
		light_shader = Shader.Find ("VertexLit");
		norm_shader = Shader.Find ("Diffuse");
		renderers=gameObject.GetComponentsInChildren(typeof(Renderer));
		// Only the first renderer's material is kept, and after a flash it is put back onto every
		// renderer.
		self_mat=renderers[0].renderer.material;
		my_camera=GameObject.Find("camera");
		speed=2;
	}


	void  Update ()
	{
		if ( one_gg_load==0)
		{
			one_gg_load=1;
			my_gg=GameObject.Find("gg");
			my_gg_script=my_gg.GetComponent("gg_script") as gg_script;
			// The marker is detached, so its position is set by hand each frame below; because it
			// no longer sits under this object, OnDestroy removes it.
			cannon_point.transform.parent=null;
		}

		if (transform.position.z < my_camera.transform.position.z + 500)
		{



			// Muzzle marker: the tank position raised by 5, then moved 63 units along the cannon's
			// forward vector, which Translate applies in the marker's own space.
			cannon_point.transform.position=transform.position;
			Vector3 cannon_pos=cannon_point.transform.position;
			cannon_pos.y=cannon_pos.y+5;
			cannon_point.transform.position=cannon_pos;
			
			cannon_point.transform.Translate(my_cannon.transform.forward*63);
			
			
			step+=1;
			step2+=1;



			// From frame 401 the tank parks: speed and heading go to 0 and step is zeroed every
			// frame, so the 150-frame swap never happens again.
			if(step2>400)
			{
				step=0;
				speed=0;
				dir=0;
			}
			
			// With step starting at 0 and dir at 1, frames 1 to 150 turn toward 180, the next 150
			// toward 360, and so on until the tank parks.
			if(step==150)
			{
				

				step=0; 
				if(dir==1)dir=2;else dir=1;
			}
			
			// A blend factor of 0.05 covers 5% of the remaining angle each frame, so turns ease in
			// rather than snap.
			if(dir==1)transform.rotation=Quaternion.Lerp(transform.rotation,Quaternion.Euler(0,180,0),0.05f);
			if(dir==2)transform.rotation=Quaternion.Lerp(transform.rotation,Quaternion.Euler(0,360,0),0.05f);

			// Moves along its own local right axis, so the path bends with the current heading.
			transform.Translate(Vector3.right*speed);
			
			
			// Destroy takes effect only at the end of the frame, so the transform can still be
			// read below to place the wreck and the explosion.
			if (hp<=0)
			{

				if(Random.value<my_gg_script.bonus_chance)Instantiate(bonus_creator,transform.position,Quaternion.Euler(0,0,0));
				Destroy(gameObject);
				GameObject my_end=Instantiate(end,transform.position,transform.rotation) as GameObject;
				
				
				my_end.transform.rotation=transform.rotation;
				Instantiate(exp,new Vector3(transform.position.x,transform.position.y+20,transform.position.z),transform.rotation);  
				
				Destroy(my_end,1);
			}
			
			
			if(hp>0)
			{
				// A change in hp since the last frame arms a one-frame flash. For example, if hp
				// drops from 70 to 60, every renderer turns white this frame and the material
				// comes back on the next.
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

			rel+=1;
			// Every 15 frames, a tank more than 50 units behind the camera on z is removed.
			if(rel==15)
			{
				rel=0;
				if(transform.position.z < my_camera.transform.position.z - 50)Destroy(gameObject);
			}

			GameObject my_bull;
			enemy_bullet1_script my_bull_script;
			
			
			
				my_bull=null;
				my_bull_script=null;
			
			
			 // While step2 is below 10 the cannon is held at yaw -180; after that it is aimed at
			 // gg every frame.
			 if(step2<10)
			{
				rel1+=1;
				if(rel1>50)
				{
				rel2+=1;
				if(rel2==10)
				{
					my_bull=Instantiate(shell,new Vector3(my_cannon.transform.position.x,my_cannon.transform.position.y,my_cannon.transform.position.z-50),Quaternion.Euler(0,0,0)) as GameObject;
					my_bull_script=my_bull.GetComponent("enemy_bullet1_script") as enemy_bullet1_script;
					my_bull_script.transform.localScale=new Vector3(3,3,3);
					my_bull_script.speed=10;

				}
				
				
				if(rel2==20)
				{
					my_bull=Instantiate(shell,new Vector3(my_cannon.transform.position.x,my_cannon.transform.position.y,my_cannon.transform.position.z-50),Quaternion.Euler(0,0,0)) as GameObject;
					my_bull_script=my_bull.GetComponent("enemy_bullet1_script") as enemy_bullet1_script;
					my_bull_script.transform.localScale=new Vector3(3,3,3);
					my_bull_script.speed=10;
					
					rel1=0;
					rel2=0;
				}
				 }
				my_cannon.transform.rotation=Quaternion.Euler(0,-180,0);
			}else
			{
				
				// Slerp with t=1 returns the target rotation outright, so the cannon faces gg
				// exactly.
				my_cannon.transform.rotation=Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(my_gg.transform.position-transform.position),1);

				rel2+=1;
				// Two shots ten frames apart in each 40-frame cycle.
				if(rel2==30 || rel2==40)
				{
					// The shell spawns at the muzzle marker, with the cannon's pitch negated and
					// its yaw turned by 180 degrees.
					my_bull=Instantiate(shell,cannon_point.transform.position,Quaternion.Euler(-my_cannon.transform.rotation.eulerAngles.x,my_cannon.transform.rotation.eulerAngles.y+180,my_cannon.transform.rotation.eulerAngles.z)) as GameObject;
					my_bull_script=my_bull.GetComponent("enemy_bullet1_script") as enemy_bullet1_script;
					my_bull_script.transform.localScale=new Vector3(3,3,3);
					my_bull_script.speed=10;

					if(rel2==40)rel2=0;
				}
			}

		}
	}

	/// <summary>
	/// Setting enabled to false stops Update calls, freezing every counter and all movement until
	/// play.
	/// </summary>
	void  pause()
	{
		enabled=false;
	}
	
	void  play()
	{
		enabled=true;
	}

	void  OnDestroy()
	{
		// The detached muzzle marker would otherwise outlive the tank.
		Destroy(cannon_point);
	}
}
