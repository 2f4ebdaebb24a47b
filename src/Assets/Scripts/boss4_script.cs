/*
 * Runs a boss that cycles through three attack patterns, flashes white when hit, draws its own
 * health bar, and spawns end effects when its hp runs out. Update counts frames in step and moves
 * mode along 1, 2, 3 and back to 1; each mode aims its own cannons, fires shells on the shared
 * bullet_rel counter and moves the boss along z relative to the camera or the player. Start must
 * run before Update, because it caches the camera, the player object gg, its gg_script and the
 * renderers used for the flash.
 */
using UnityEngine;

[System.Serializable]
public class boss4_script : MonoBehaviour {
	public GameObject end;
	public GameObject exp;
	
	/// <summary>
	/// Public. Update treats any change from pre_hp as a hit and zero or below as death; the bar
	/// divides it by boss_max_hp, so the default 500 shows the bar half empty.
	/// </summary>
	public int hp = 500;
	
	GameObject my_camera;
	
	/// <summary>
	/// Frames left to show the white material; a hit sets it to 1, so the flash lasts one frame.
	/// </summary>
	int flash = 0;
	int pre_hp;
	
	Shader light_shader;
	Shader norm_shader;
	
	Component[] renderers;
	Renderer curr_rend;
	
	GameObject my_gg;
	gg_script my_gg_script;
	
	/// <summary>
	/// Current pattern, 1 to 3.
	/// </summary>
	public int mode = 1;
	int step;
	/// <summary>
	/// Variant of mode 1: 1 fires from cannon1 and cannon2 and closes on the camera, 2 fires shell2
	/// from cannon5 and holds about 600 units ahead of the camera.
	/// </summary>
	public float mode1_z = 1;
	int mode3_step = 0;
	
	float speed;
	public GameObject shell1;
	enemy_bullet1_script my_shell1_script;
	public GameObject shell2;
	enemy_bullet2_script my_shell2_script;
	
	/// <summary>
	/// Volley counter shared by every mode and zeroed at each pattern change, so a new mode starts
	/// its timing from zero.
	/// </summary>
	int bullet_rel = 0;
	public GameObject cannon1;
	public GameObject cannon2;
	public GameObject cannon3;
	public GameObject cannon4;
	
	public GameObject cannon5;
	
	public Material white_mat;
	/// <summary>
	/// Material of the first renderer, put back on every child renderer after a flash.
	/// </summary>
	Material self_mat;

	public Texture2D boss_hp_layer1;
	public Texture2D boss_hp_layer2;
	public Texture2D boss_hp_layer3;
	public Texture2D boss_hp_layer1_2;
	
	/// <summary>
	/// Computed when the component is created, with integer division before conversion to float: a
	/// 1280 by 720 screen gives a bar 182 wide and 240 tall at x 1098, y 120.
	/// </summary>
	float boss_hp_width = Screen.width / 7;
	float boss_hp_height = Screen.height / 3;
	float boss_hp_x = Screen.width - Screen.width / 7;
	float boss_hp_y = Screen.height / 3 * 0.5f;
	
	float boss_max_hp = 1000;
	/// <summary>
	/// Extra x offset that starts the bar 30 pixels to the right and slides it in by 0.3 per OnGUI
	/// call.
	/// </summary>
	float boss_hp_x_add = 30;
	
	/// <summary>
	/// Trailing hp that drops by 2 per OnGUI call until it meets hp; while it lags, the bar frame
	/// uses the highlighted texture.
	/// </summary>
	float pre_hp2 = 1000;
	
	public void Start () 
	{
		pre_hp = hp;
		
		light_shader = Shader.Find("VertexLit");
		norm_shader = Shader.Find("Specular");
		
		renderers = gameObject.GetComponentsInChildren(typeof(Renderer));
		// Captured before any flash can replace it.
		self_mat = renderers[0].renderer.material;
		
		my_camera = GameObject.Find("camera");
		
		// Fixed x and y, 700 units ahead of the camera along z.
		Vector3 pos = transform.position;
		pos.x = 900.2055f;
		pos.y = -43.63217f;
		pos.z = my_camera.transform.position.z + 700;
		transform.position = pos;
		my_gg = GameObject.Find("gg");
		my_gg_script = my_gg.GetComponent("gg_script") as gg_script;
		if(my_gg_script.sound_enabled == 1)
			audio.Play();
	}
	
	public void Update () 
	{
		step++;
		// step runs up to 301, so each pattern lasts 301 frames.
		if(step > 300)
		{
			step = 0;
			
			mode++;
			if(mode > 3)
				mode = 1;
			// Redrawn at every change but only read in mode 1: about 40% of the time 1, otherwise
			// 2.
			if(Random.value > 0.6f)
				mode1_z = 1;
			else
				mode1_z = 2;
			mode3_step = 0;
			
			bullet_rel = 0;
		}
		
		if(mode == 1)
		{
			bullet_rel++;
			if(mode1_z == 1)
			{
				// LookRotation of cannon minus player points forward away from the player, so the
				// -forward offset of 50 below puts each new shell 50 units from the cannon toward
				// the player.
				cannon1.transform.rotation = Quaternion.Slerp(cannon1.transform.rotation, Quaternion.LookRotation(cannon1.transform.position - my_gg.transform.position), 0.1f);
				cannon2.transform.rotation = Quaternion.Slerp(cannon2.transform.rotation, Quaternion.LookRotation(cannon2.transform.position - my_gg.transform.position), 0.1f);
				
				// A shell every 13 frames, from cannon1 about 40% of the time and from cannon2
				// otherwise.
				if(bullet_rel > 12)
				{
					bullet_rel = 0;
					if(Random.value > 0.6f)
					{
						my_shell1_script = ((GameObject)Instantiate(shell1, cannon1.transform.position, cannon1.transform.rotation)).GetComponent("enemy_bullet1_script") as enemy_bullet1_script;
						my_shell1_script.speed = 5;
						my_shell1_script.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
						my_shell1_script.transform.Translate(-Vector3.forward*50);
					}
					else
					{
						my_shell1_script = ((GameObject)Instantiate(shell1, cannon2.transform.position, cannon2.transform.rotation)).GetComponent("enemy_bullet1_script") as enemy_bullet1_script;
						my_shell1_script.speed = 5;
						my_shell1_script.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
						my_shell1_script.transform.Translate(-Vector3.forward*50);
					}
				}
			}
			
			if(mode1_z == 2)
			{
				// A Slerp factor of 1 snaps cannon5 straight onto the target.
				cannon5.transform.rotation = Quaternion.Slerp(cannon5.transform.rotation, Quaternion.LookRotation(cannon5.transform.position - my_gg.transform.position), 1);
				
				// Second increment in the same frame, so bullet_rel climbs by 2 here and passes 90
				// after 46 frames.
				bullet_rel++;
				if(bullet_rel > 90)
				{
					bullet_rel = 0;
					
					my_shell2_script = ((GameObject)Instantiate(shell2, cannon5.transform.position, cannon5.transform.rotation)).GetComponent("enemy_bullet2_script") as enemy_bullet2_script;
					my_shell2_script.transform.Translate(-Vector3.forward*120);
					my_shell2_script.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
				}
			}
			
			// Closes 1/50 of the z gap to the camera per frame and stops within 20 units ahead;
			// from 700 ahead the first step is 14. At or behind the camera it moves forward by
			// 1/50 of the gap.
			if(mode1_z == 1)
				if(transform.position.z > my_camera.transform.position.z)
				{
					if(transform.position.z - my_camera.transform.position.z > 20)
						transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z - (transform.position.z - my_camera.transform.position.z)/50);
				}
				else
					transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + (my_camera.transform.position.z - transform.position.z)/50);
			
			// Only moves forward, by 1/50 of the shortfall to camera z + 600.
			if(mode1_z == 2)
				if(transform.position.z < my_camera.transform.position.z + 600)
					transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + (my_camera.transform.position.z + 600 - transform.position.z)/50);
		}
		
		if(mode == 2)
		{
			// Turns cannon3 and cannon4 to one of two fixed yaw pairs, by which side of the boss
			// the player is on in x.
			if(my_gg.transform.position.x > transform.position.x)
			{
				cannon3.transform.rotation = Quaternion.Slerp(cannon3.transform.rotation, Quaternion.Euler(20, -60, 0), 0.1f);
				cannon4.transform.rotation = Quaternion.Slerp(cannon4.transform.rotation, Quaternion.Euler(20, -20, 0), 0.1f);
			}
			else
			{
				cannon3.transform.rotation = Quaternion.Slerp(cannon3.transform.rotation, Quaternion.Euler(20, 60, 0), 0.1f);
				cannon4.transform.rotation = Quaternion.Slerp(cannon4.transform.rotation, Quaternion.Euler(20, 20, 0), 0.1f);
			}
			
			bullet_rel++;
			// Every 11 frames one cannon, picked 50/50, fires a pair of shells 55 units along
			// -forward and 5 units to each side.
			if(bullet_rel > 10)
			{
				bullet_rel = 0;
				
				if(Random.value > 0.5f)
				{
					my_shell1_script = ((GameObject)Instantiate(shell1, cannon3.transform.position, cannon3.transform.rotation)).GetComponent("enemy_bullet1_script") as enemy_bullet1_script;
					my_shell1_script.speed = 5;
					my_shell1_script.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
					my_shell1_script.transform.Translate(-Vector3.forward*55);
					my_shell1_script.transform.Translate(-Vector3.right*5);
					
					my_shell1_script = ((GameObject)Instantiate(shell1, cannon3.transform.position, cannon3.transform.rotation)).GetComponent("enemy_bullet1_script") as enemy_bullet1_script;
					my_shell1_script.speed = 5;
					my_shell1_script.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
					my_shell1_script.transform.Translate(-Vector3.forward*55);
					my_shell1_script.transform.Translate(Vector3.right*5);
				}
				else
				{
					my_shell1_script = ((GameObject)Instantiate(shell1, cannon4.transform.position, cannon4.transform.rotation)).GetComponent("enemy_bullet1_script") as enemy_bullet1_script;
					my_shell1_script.speed = 5;
					my_shell1_script.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
					my_shell1_script.transform.Translate(-Vector3.forward*55);
					my_shell1_script.transform.Translate(-Vector3.right*5);
					
					my_shell1_script = ((GameObject)Instantiate(shell1, cannon4.transform.position, cannon4.transform.rotation)).GetComponent("enemy_bullet1_script") as enemy_bullet1_script;
					my_shell1_script.speed = 5;
					my_shell1_script.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
					my_shell1_script.transform.Translate(-Vector3.forward*55);
					my_shell1_script.transform.Translate(Vector3.right*5);
				}
			}
			
			// The two pulls run in turn and balance about 150 units ahead of the player: with
			// player z 0 and boss z 200, the first adds 2 and the second takes off 4.04, so the
			// boss drifts back until they match.
			if(transform.position.z - 300 < my_gg.transform.position.z)
			{
				speed = (my_gg.transform.position.z - (transform.position.z - 300))/50;
				transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + speed);
			}
			if(transform.position.z > my_gg.transform.position.z)
			{
				speed = (transform.position.z - my_gg.transform.position.z)/50;
				transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z - speed);
			}
		}
		
		if(mode == 3)
		{
			// Both cannons turn halfway toward fixed sideways yaws each frame.
			cannon1.transform.rotation = Quaternion.Slerp(cannon1.transform.rotation, Quaternion.Euler(0, 90, 0), 0.5f);
			cannon2.transform.rotation = Quaternion.Slerp(cannon2.transform.rotation, Quaternion.Euler(0, -90, 0), 0.5f);
			
			bullet_rel++;
			// The equality test holds because bullet_rel restarts from 0 at the switch, giving a
			// pair of large shells every 8 frames.
			if(bullet_rel == 8)
			{
				bullet_rel = 0;
				
				my_shell1_script = ((GameObject)Instantiate(shell1, cannon2.transform.position, cannon2.transform.rotation)).GetComponent("enemy_bullet1_script") as enemy_bullet1_script;
				my_shell1_script.speed = 5;
				my_shell1_script.transform.localScale = new Vector3(2, 2, 2);
				
				my_shell1_script = ((GameObject)Instantiate(shell1, cannon1.transform.position, cannon1.transform.rotation)).GetComponent("enemy_bullet1_script") as enemy_bullet1_script;
				my_shell1_script.speed = 5;
				my_shell1_script.transform.localScale = new Vector3(2, 2, 2);
			}
			
			mode3_step++;
			// For 99 frames the boss surges 10 units forward per frame, then comes back 10 per
			// frame until it is 300 units behind the camera.
			if(mode3_step < 100)
			{
				transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + 10);
			}
			else
			{
				if(transform.position.z > my_camera.transform.position.z - 300)
				{
					transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z - 10);
				}
			}
		}
		
		if(mode != 1)
			cannon5.transform.rotation = Quaternion.Slerp(cannon5.transform.rotation, Quaternion.Euler(0, 0, 0), 0.1f);
		
		// Sets boss_time on the player script to 2. Destroy takes effect at the end of the frame,
		// so the transform can still place the end prefab and the explosion 20 units above; the
		// end object is removed after 100 seconds.
		if(hp <= 0)
		{
			my_gg_script.boss_time = 2;
			Destroy(this.gameObject);
			GameObject current_end = (GameObject)Instantiate(end, transform.position, transform.rotation);
			Instantiate(exp, new Vector3(transform.position.x, transform.position.y + 20, transform.position.z), transform.rotation);
			
			Destroy(current_end, 100);
		}
		
		if(hp > 0)
		{
			if(pre_hp != hp)
			{
				pre_hp = hp;
				
				flash = 1;
			}
			// The materials are reassigned every frame, white_mat while flash is positive and the
			// cached material otherwise.
			if(flash > 0)
			{
				flash--;
				
				for (int i = 0, len = renderers.Length; i < len; i ++) 
				{
					renderers[i].renderer.material = white_mat;
				}
			}
			else
			{
				for (int i = 0, len = renderers.Length; i < len; i ++) 
				{
					renderers[i].renderer.material = self_mat;
				}
			}
		}
		
		// Slows the player script's scroll_speed by 0.2 per frame, down to 0, while this boss
		// exists.
		if(my_gg_script.scroll_speed > 0)
		{
			my_gg_script.scroll_speed = my_gg_script.scroll_speed - 0.2f;
			if(my_gg_script.scroll_speed < 0)
				my_gg_script.scroll_speed = 0;
		}
	}

	/// <summary>
	/// OnGUI can be called several times per frame, so the slide-in and the trailing hp move per
	/// call, not per frame.
	/// </summary>
	public void OnGUI()
	{
		if(boss_hp_x_add > 0)
			boss_hp_x_add -= 0.3f;
		
		if(pre_hp2 > hp)
		{
			pre_hp2 -= 2;
			if(pre_hp2 < hp)
				pre_hp2 = hp;
			GUI.DrawTexture(new Rect(boss_hp_x + boss_hp_x_add, boss_hp_y, boss_hp_width, boss_hp_height), boss_hp_layer1_2); // draw silver hp  layer
		}
		else
			GUI.DrawTexture(new Rect(boss_hp_x + boss_hp_x_add, boss_hp_y, boss_hp_width, boss_hp_height), boss_hp_layer1); // draw silver hp  layer
		var layer_2_y = boss_hp_height * 0.87f;
		// The black layer covers the lost share of 0.87 of the bar height: hp 250 gives 0.87 times
		// 0.75 of it. The float divisor keeps the ratio fractional.
		GUI.DrawTexture(new Rect(boss_hp_x + boss_hp_x_add, boss_hp_y*1.04f, boss_hp_width, layer_2_y - layer_2_y*(hp/boss_max_hp)), boss_hp_layer2); // draw black_hp layer
		GUI.DrawTexture(new Rect(boss_hp_x + boss_hp_x_add, boss_hp_y, boss_hp_width, boss_hp_height), boss_hp_layer3); // draw red_hp layer
	}

	/// <summary>
	/// Disabling the component stops Update and OnGUI until play turns it back on.
	/// </summary>
	public void pause()
	{
		enabled = false;
	}
	public void play()
	{
		enabled = true;
	}
}
