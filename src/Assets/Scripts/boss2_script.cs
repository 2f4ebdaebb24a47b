/*
 * Drives a boss that loops a 400-frame attack run. It appears ahead of the camera, advances while
 * tracking the player object's x, then climbs and rolls; it then turns around, snaps to the
 * player's x and flies back down before the loop resets. Shots are tied to the same step counter:
 * a 15-shell fan and three rockets at fixed frames. Update also brings gg_script.scroll_speed down
 * to zero, flashes the model white when hp changes, and on death spawns end, explosion and
 * mission-complete objects. OnGUI draws a sliding health bar whose damage overlay trails the real
 * hp.
 */
using UnityEngine;

[System.Serializable]
public class boss2_script : MonoBehaviour
{
	public GameObject mission_complete;
	private GameObject my_gg;
	private gg_script my_gg_script;
	public GameObject end;
	public GameObject exp;
	/// <summary>
	/// Overwritten with 350 in Start, so the inspector value does not set health.
	/// </summary>
	public int hp=10;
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
	public GameObject shell1;
	public GameObject shell2;
	private float up_speed;
	/// <summary>
	/// Attack-cycle counter; read at the top of Update it runs 0 to 399, and it is reset at 400.
	/// </summary>
	private int step;
	private int duration;
	private float speed=4.2f; //4.2
	private GameObject my_smoke;
	public GameObject smoke;
	private int i;
	public GameObject shot_sound;
	public GameObject rocket_sound;
	public Material white_mat;
	private Material self_mat;
	
	//boss hp
	public Texture2D boss_hp_layer1;
	public Texture2D boss_hp_layer2;
	public Texture2D boss_hp_layer3;
	public Texture2D boss_hp_layer1_2;
	
	/// <summary>
	/// Read from the screen size when the component is constructed; Screen.width/7 is integer
	/// division, so a width of 1280 gives 182.
	/// </summary>
	private float boss_hp_width=Screen.width/7;
	private float boss_hp_height=Screen.height/3;
	private float boss_hp_x=Screen.width-(Screen.width/7);
	private float boss_hp_y=(Screen.height/3)*0.5f;
	/// <summary>
	/// Must equal the hp set in Start, since the bar height depends on hp divided by this.
	/// </summary>
	private float boss_max_hp=350;
	private float boss_hp_x_add=30;
	private float pre_hp2=350;
	
	// Use this for initialization
	public virtual void  Start ()
	{
		hp=350;
		pre_hp=hp;
		
		light_shader=Shader.Find("VertexLit");
		norm_shader=Shader.Find("Diffuse");
		
		renderers=gameObject.GetComponentsInChildren(typeof(Renderer));
		// Only the first child renderer's material is kept, and every renderer gets this one
		// material when a flash ends.
		self_mat=renderers[0].renderer.material;
		
		my_camera=GameObject.Find("camera");
		my_debug_info=GameObject.Find("debug_info");
		my_debug_info_script=my_debug_info.GetComponent("debug_info_script") as debug_info_script;
		
		transform.position=new Vector3(transform.position.x,transform.position.y,my_camera.transform.position.z+800);
		
		my_gg=GameObject.Find("gg");
		my_gg_script=my_gg.GetComponent("gg_script") as gg_script;
		if(my_gg_script.sound_enabled==1)audio.Play();
		
		transform.position=new Vector3(transform.position.x,my_gg.transform.position.y,transform.position.z);
		
		// The smoke is a separate object that Update moves onto the boss each frame and destroys
		// on death.
		my_smoke=Instantiate(smoke,transform.position,transform.rotation) as GameObject;
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		
		// Takes 0.1 per frame off the player's scroll speed and clamps it at zero, so scrolling
		// stops while the boss lives.
		if(my_gg_script.scroll_speed>0){my_gg_script.scroll_speed=my_gg_script.scroll_speed-0.1f;if(my_gg_script.scroll_speed<0)my_gg_script.scroll_speed=0;}
		
		//firing
		if(step==50)
		{
			
			if(my_gg_script.sound_enabled==1)
			{
				Destroy(Instantiate(shot_sound,transform.position,transform.rotation),1);
				Destroy(Instantiate(shot_sound,transform.position,transform.rotation),1);
			}
			
			// Fan of 15 shells yawed from -70 to +14 degrees in 6-degree steps, each pushed 100
			// units along its own back direction.
			for(i=0;i<15;i++)
			{
				GameObject my_bullet=Instantiate(shell1,transform.position,transform.rotation) as GameObject;
				my_bullet.transform.Rotate(0,-70+(i*6),0);
				my_bullet.transform.localScale=new Vector3(2,2,2);
				my_bullet.transform.Translate(-Vector3.forward*100);
			}	
		}
		// Rockets at steps 301, 310 and 320, yawed 120, 180 and 240 degrees.
		if(step>300&&step==301)
		{
			//shot3
			if(my_gg_script.sound_enabled==1)Destroy(Instantiate(rocket_sound,transform.position,transform.rotation),1);
			GameObject my_bullet=Instantiate(shell2,transform.position,transform.rotation) as GameObject;
			my_bullet.transform.Rotate(0,120,0);		
		}
		if(step>300&&step==310)
		{
			//shot3
			if(my_gg_script.sound_enabled==1)Destroy(Instantiate(rocket_sound,transform.position,transform.rotation),1);
			GameObject my_bullet=Instantiate(shell2,transform.position,transform.rotation) as GameObject;
			my_bullet.transform.Rotate(0,180,0);		
		}
		if(step>300&&step==320)
		{
			//shot3
			if(my_gg_script.sound_enabled==1)Destroy(Instantiate(rocket_sound,transform.position,transform.rotation),1);
			GameObject my_bullet=Instantiate(shell2,transform.position,transform.rotation) as GameObject;
			my_bullet.transform.Rotate(0,240,0);		
		}
		
		
		// Position is set before rotation, so the 30-unit local offset uses the smoke's rotation
		// from the previous frame.
		my_smoke.transform.position=transform.position;
		my_smoke.transform.Translate(Vector3.forward*30);
		my_smoke.transform.rotation=transform.rotation;
		
		// Incremented after the firing checks, so those checks see the previous frame's value.
		step++;
		duration=200;
		
		if(step==1)
		{
			transform.position=new Vector3(transform.position.x,transform.position.y,my_camera.transform.position.z+650);
		}
		
		//start
		if(step<duration)
		{
			// Approach phase, steps 1 to 199: the boss moves 4.2 units per frame toward the
			// camera's z.
			transform.position=new Vector3(transform.position.x,transform.position.y,transform.position.z-speed);
			
			//UP
			if(step>(duration/2)-30)
			{
				// From step 71 the climb speed grows by 0.1 per frame and reaches about 12.9 at
				// step 199; the same value also rolls the boss about z.
				up_speed=up_speed+0.1f;
				transform.position=new Vector3(transform.position.x,transform.position.y+up_speed,transform.position.z);
				transform.Rotate(0,0,up_speed);
			}
			else
			transform.rotation=Quaternion.Euler(0,0,0);
			
			// Closes 1/30 of the x gap to the player each frame; a 60-unit gap moves it 2 units.
			if(transform.position.x<my_gg.transform.position.x)
			{transform.position=new Vector3(transform.position.x+Vector2.Distance(new Vector2(transform.position.x,0),new Vector2(my_gg.transform.position.x,0))/30,transform.position.y,transform.position.z);}
		
			if(transform.position.x>my_gg.transform.position.x)
			{transform.position=new Vector3(transform.position.x-Vector2.Distance(new Vector2(transform.position.x,0),new Vector2(my_gg.transform.position.x,0))/30,transform.position.y,transform.position.z);}
		}
		
		//fin
		if(step>duration&&step<(duration*2))
		{
			// Step 200 falls in neither phase, so the boss holds for one frame; at step 201 it
			// turns around and snaps to the player's x.
			if(step==(duration+1))
			{
				transform.rotation=Quaternion.Euler(0,180,90);
				transform.position=new Vector3(my_gg.transform.position.x,transform.position.y,transform.position.z);
			}
			
			transform.position=new Vector3(transform.position.x,transform.position.y,transform.position.z+speed);
			
			if(step>duration)
			{
				// Climb speed drops 0.1 per frame and is clamped at zero, so the descent roughly
				// mirrors the climb and ends near step 329.
				up_speed=up_speed-0.1f;
				if(up_speed<0)up_speed=0;
				transform.position=new Vector3(transform.position.x,transform.position.y-up_speed,transform.position.z);
				transform.Rotate(0,0,(up_speed*1.2f));
			}
			
		}
		
		// Resets the loop and puts the boss back at the player's height, 650 ahead of the camera.
		if(step==(duration*2))
		{step=0;
		 up_speed=0;
		 transform.position=new Vector3(transform.position.x,my_gg.transform.position.y,transform.position.z);
		 transform.position=new Vector3(transform.position.x,transform.position.y,my_camera.transform.position.z+650);
		}
		
		
		//phisycs
		if(hp<=0)
		{
			my_gg_script.boss_time=2;
			// Destroy takes effect at the end of the frame, so the spawns below still read this
			// transform.
			Destroy(gameObject);
			Instantiate(end,transform.position,transform.rotation);
			Instantiate(exp,new Vector3(transform.position.x,transform.position.y+20,transform.position.z),transform.rotation);
			GameObject my_mission_complete=Instantiate(mission_complete,transform.position,transform.rotation) as GameObject;
			mission_complete_script my_mission_complete_script=my_mission_complete.GetComponent("mission_complete_script") as mission_complete_script;
			my_mission_complete_script.curr_level=4;
			Destroy(my_smoke);
		}			
		
		
		
		//display hits
		if(hp>0)
		{
			// Any change in hp, up or down, gives a one-frame white flash; the next frame restores
			// self_mat.
			if(pre_hp!=hp)
			{
				pre_hp=hp;
				flash=1;
			}
			
			if(flash>0)
			{
				flash=flash-1;
				
				foreach (Renderer curr_rend in renderers) {
      			   curr_rend.renderer.material = white_mat;
    			}
			}
			else
			{
				foreach (Renderer curr_rend in renderers) {
				   curr_rend.renderer.material = self_mat;
    			}
			}
		}
		//---------------
		
		
		//------checks
		rel=rel+1;
		// Every 15th frame, caches the boss's viewport position in pos.
		if(rel==15)
		{
			rel=0;
			pos = my_camera.camera.WorldToViewportPoint(transform.position);
		}
	}
	
	public virtual void OnGUI(){
		
		// The bar slides in from 30 pixels to the right at 0.3 per call, about 100 calls.
		if(boss_hp_x_add>0)boss_hp_x_add-=0.3f;
		
		// While pre_hp2 is above hp it drops by 2 per call, never below hp, and the alternate
		// frame texture is drawn.
		if(pre_hp2>hp)
		{
			pre_hp2-=2;
			if(pre_hp2<hp)pre_hp2=hp;
			GUI.DrawTexture(
			new Rect(boss_hp_x+boss_hp_x_add, boss_hp_y, boss_hp_width, boss_hp_height), 
			boss_hp_layer1_2);	
		}
		else
		GUI.DrawTexture(
			new Rect(boss_hp_x+boss_hp_x_add, boss_hp_y, boss_hp_width, boss_hp_height), 
			boss_hp_layer1);
		
		// Height is tmp*(1-hp/350); with a 240-pixel bar, tmp is 208.8 and at 175 hp the strip is
		// 104.4 tall.
		float tmp=(boss_hp_height*0.87f);
		GUI.DrawTexture(
			new Rect(boss_hp_x+boss_hp_x_add, boss_hp_y*1.04f, boss_hp_width, (tmp-(tmp*(hp/boss_max_hp)))), 
			boss_hp_layer2);
		
		GUI.DrawTexture(
			new Rect(boss_hp_x+boss_hp_x_add, boss_hp_y, boss_hp_width, boss_hp_height), 
			boss_hp_layer3);
		
	}
	
	
	public virtual void pause(){
		// A disabled component gets neither Update nor OnGUI, so the cycle freezes and the bar is
		// not drawn.
		enabled=false;
	}
	
	public virtual void play(){
		enabled=true;
	}
}
