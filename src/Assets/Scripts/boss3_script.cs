/*
 * Runs a boss that cycles through three 350-frame modes: random wandering with three-shot bursts,
 * slow pursuit of the player object with a heavier shell, and a move to the arena centre where its
 * cannon spins and sprays shells. The x positions of cube1 and cube2 bound the arena, and the
 * camera z sets its depth. Each frame also brings the player's scroll to zero and flashes the
 * model white on damage; on death it spawns the end and explosion objects. OnGUI draws a health
 * bar with a trailing damage overlay.
 */
using UnityEngine;

[System.Serializable]
public class boss3_script : MonoBehaviour
{
	public GameObject end;
	
	public GameObject exp;
	/// <summary>
	/// Replaced with 1000 in Start.
	/// </summary>
	public int hp=100;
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
	private int step;
	private int mode;
	private int bullet_rel;
	private float speed;
	/// <summary>
	/// The x bounds read from cube1 and cube2; targets in modes 1 and 3 lie between them.
	/// </summary>
	private float start_x;
	private float end_x;
	private float go_x;
	private float go_z;
	
	private GameObject my_gg;
	private gg_script my_gg_script;
	private int mode1_rel;
	public GameObject cannon;
	private GameObject my_bullet;
	private enemy_bullet1_script my_bullet_script;
	
	private float cannon_speed;
	/// <summary>
	/// Cannon yaw in degrees while it spins in mode 3.
	/// </summary>
	private float cur_cannon_speed;
	
	//sounds
	public GameObject shot_sound;
	public Material white_mat;
	private Material self_mat;
	
	//boss hp
	public Texture2D boss_hp_layer1;
	public Texture2D boss_hp_layer2;
	public Texture2D boss_hp_layer3;
	public Texture2D boss_hp_layer1_2;
	
	private float boss_hp_width=Screen.width/7;
	private float boss_hp_height=Screen.height/3;
	private float boss_hp_x=Screen.width-(Screen.width/7);
	private float boss_hp_y=(Screen.height/3)*0.5f;
	/// <summary>
	/// Must equal the hp set in Start so the bar reads full at the start.
	/// </summary>
	private float boss_max_hp=1000;
	private float boss_hp_x_add=30;
	private float pre_hp2=1000;
	
	// Use this for initialization
	public virtual void  Start ()
	{
		my_gg=GameObject.Find("gg");
		my_gg_script=my_gg.GetComponent("gg_script") as gg_script;
		
		hp=1000;
		pre_hp=hp;
		speed=1;
		
		light_shader=Shader.Find("VertexLit");
		norm_shader=Shader.Find("Specular");
		
		renderers=gameObject.GetComponentsInChildren(typeof(Renderer));
		self_mat=renderers[0].renderer.material;
		
		my_camera=GameObject.Find("camera");
		my_debug_info=GameObject.Find("debug_info");
		my_debug_info_script=my_debug_info.GetComponent("debug_info_script") as debug_info_script;
		
		start_x=GameObject.Find("cube1").transform.position.x;
		end_x=GameObject.Find("cube2").transform.position.x;
		
		go_x=start_x;
		// Random target: x anywhere between the cubes, z from 200 to 500 ahead of the camera.
		go_x+=Random.value*(end_x-start_x);
		
		go_z=my_camera.transform.position.z;
		go_z-=Random.value*300;
		go_z+=500;
		
		mode=1;
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		if(my_gg_script.scroll_speed>0){my_gg_script.scroll_speed=my_gg_script.scroll_speed-0.1f;if(my_gg_script.scroll_speed<0)my_gg_script.scroll_speed=0;}
		
		//modes
		step++;
		// Every 350 frames the mode goes 1, 2, 3 and back to 1, and the fire counter and spin
		// speed restart.
		if(step==350)
		{
			step=0;
			mode++;
			bullet_rel=0;
			cannon_speed=0;
			
			if(mode==4)mode=1;
		}
		
		if(mode==1)
		{
			mode1_rel+=1;
			// Picks a new random target every 150 frames.
			if(mode1_rel==150)
			{
				mode1_rel=0;
				go_x=start_x;
				go_x+=Random.value*(end_x-start_x);
				go_z=my_camera.transform.position.z;
				go_z-=Random.value*300;
				go_z+=500;
			}
			
			if(Vector3.Distance(transform.position, new Vector3(go_x,transform.position.y,go_z))>10)
			{
				// LookRotation of position minus target faces away from the target, so moving
				// along -forward heads toward it; each frame the turn closes 5% of the angle.
				transform.rotation=Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(transform.position - new Vector3(go_x,transform.position.y,go_z)), 0.05f);
				transform.Translate(-Vector3.forward*speed);
			}
			
			
			
			//cannon
			cannon.transform.rotation=Quaternion.Slerp(cannon.transform.rotation, Quaternion.LookRotation(transform.position - my_gg.transform.position), 0.15f);
		
			
			//firing
			bullet_rel+=1;
			
			// Shots at counts 40, 45 and 50, then the counter restarts: a three-shot burst every
			// 50 frames.
			if(bullet_rel==40||bullet_rel==45||bullet_rel==50)
			{
				//shot
				if(my_gg_script.sound_enabled==1)Destroy(Instantiate(shot_sound,transform.position,transform.rotation),1);
				my_bullet=Instantiate(shell1,cannon.transform.position,cannon.transform.rotation) as GameObject;
				my_bullet.transform.Translate(-Vector3.forward*100);
				
				my_bullet_script=my_bullet.GetComponent("enemy_bullet1_script") as enemy_bullet1_script;
				my_bullet.transform.localScale=new Vector3(3,3,3);
				my_bullet_script.speed=8;
				
				if(bullet_rel==50)bullet_rel=0;
			}
			
		}
		
		if(mode==2)
		{
			go_x=my_gg.transform.position.x;
			go_z=my_gg.transform.position.z;
			
			cannon.transform.rotation=Quaternion.Slerp(cannon.transform.rotation, Quaternion.LookRotation(transform.position - my_gg.transform.position), 0.15f);
			
			if(Vector3.Distance(transform.position, new Vector3(go_x,transform.position.y,go_z))>10)
			{
				// Chases the player's current x and z, turning 1% per frame at half speed.
				transform.rotation=Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(transform.position - new Vector3(go_x,transform.position.y,go_z)), 0.01f);
				transform.Translate(-Vector3.forward*speed/2);
			}
			
			
			
			//firing
			bullet_rel+=1;
			
			// Fires at count 81 and resets, so one shell2 every 81 frames.
			if(bullet_rel>80)
			{
				//shot2
				if(my_gg_script.sound_enabled==1) Destroy(Instantiate(shot_sound,transform.position,transform.rotation),1);
				my_bullet=Instantiate(shell2,cannon.transform.position,cannon.transform.rotation) as GameObject;
				my_bullet.transform.Translate(-Vector3.forward*100);
				
				bullet_rel=0;
			}
		
		}
		
		if(mode==3)
		{
			Vector3 my_go=new Vector3(start_x+((end_x-start_x)/2),transform.position.y,my_camera.transform.position.z+300);
			go_x=my_go.x;
			go_z=my_go.z;
			
			// Until within 30 units of the centre the boss moves at double speed and records the
			// cannon's yaw, so the spin starts from the cannon's current direction.
			if(Vector3.Distance(transform.position, new Vector3(go_x,transform.position.y,go_z))>30)
			{
				transform.rotation=Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(transform.position - new Vector3(go_x,transform.position.y,go_z)), 0.05f);
				transform.Translate(-Vector3.forward*speed*2);
				
				cur_cannon_speed=cannon.transform.rotation.eulerAngles.y;
			}
			else
			{
				// Spin speed rises 0.3 per frame until it reaches about 8.1; firing begins once it
				// passes 5, on the 17th frame.
				if(cannon_speed<8)cannon_speed+=0.3f;
				cur_cannon_speed+=cannon_speed;
				cannon.transform.rotation=Quaternion.Euler(0, cur_cannon_speed, 0);
				
				if(cannon_speed>5)
				{
				//firing
				bullet_rel+=1;
				// While spinning, fires one shell every third frame.
				if(bullet_rel>2)
				{
					bullet_rel=0;
					//shot
					if(my_gg_script.sound_enabled==1)Destroy(Instantiate(shot_sound,transform.position,transform.rotation),1);
					my_bullet=Instantiate(shell1,cannon.transform.position,cannon.transform.rotation) as GameObject;
					my_bullet.transform.Translate(-Vector3.forward*100);
				
					my_bullet_script=my_bullet.GetComponent("enemy_bullet1_script") as enemy_bullet1_script;
					my_bullet.transform.localScale=new Vector3(3,3,3);
					my_bullet_script.speed=6;
				}
				}
			}
		
		}
		
		//phisycs
		if(hp<=0)
		{
			my_gg_script.boss_time=2;
			// Destruction is deferred to the end of the frame, so the spawns below use this
			// transform.
			Destroy(gameObject);
			Instantiate(end,transform.position,transform.rotation);
			Instantiate(exp,new Vector3(transform.position.x,transform.position.y+20,transform.position.z),transform.rotation);
		}			
		
		
		
		//display hits
		if(hp>0)
		{
			// A change in hp gives a one-frame white flash on all renderers.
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
		if(rel==15)
		{
			rel=0;
			// Caches the viewport position every 15th frame.
			pos = my_camera.camera.WorldToViewportPoint(transform.position);
		}
	}
	
	
	public virtual void OnGUI(){
		
		if(boss_hp_x_add>0)boss_hp_x_add-=0.3f;
		
		// pre_hp2 drains by 2 per call toward hp, and the alternate texture is drawn while it
		// lags.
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
		
		float tmp=(boss_hp_height*0.87f);
		// Height is tmp*(1-hp/1000); at 250 hp the strip covers three quarters of tmp.
		GUI.DrawTexture(
			new Rect(boss_hp_x+boss_hp_x_add, boss_hp_y*1.04f, boss_hp_width, (tmp-(tmp*(hp/boss_max_hp)))), 
			boss_hp_layer2);
		
		GUI.DrawTexture(
			new Rect(boss_hp_x+boss_hp_x_add, boss_hp_y, boss_hp_width, boss_hp_height), 
			boss_hp_layer3);
		
	}
	
	
	
	public virtual void pause(){
		// Stops Update and OnGUI until play is called.
		enabled=false;
	}
	
	public virtual void play(){
		enabled=true;
	}
}
