/*
 * Drives the player's helicopter. Start reads sound, music, mode, helicopter and upgrade levels
 * from PlayerPrefs, and it finds the "joy" and "camera" objects that Update then uses on every
 * frame. Each Update sets fire rates from the upgrade levels and spawns shot prefabs on frame
 * counters. It then moves the ship from smoothed joystick input (or mouse deltas in the Windows
 * editor), keeps it inside the camera viewport, makes the camera follow and scroll, and checks
 * enemy bullets every third frame. It also handles losing a life, the respawn approach and game
 * over. OnCollisionStay adds contact damage, and it is skipped while the invisibility countdown
 * runs.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityScript.Lang;

[System.Serializable]
public class gg_script : MonoBehaviour
{
	/// <summary>
	/// Countdown in frames after a life is lost. While it is above zero, joystick movement is
	/// skipped and the ship is pulled forward and locked to the camera's x.
	/// </summary>
	int activate=0;
	GameObject my_joy ;
	joy_script my_joy_script ;
	GameObject my_camera;
	public int weapon = 4;
	/// <summary>
	/// Last x at which the ship's viewport x was inside (0,1). When the ship leaves that range, x
	/// is restored to this value.
	/// </summary>
	float pre_x = 0;
	float pre_z = 0;
	Vector3 pos;
	/// <summary>
	/// Frame counter for the main gun. Every gun check in a frame compares it to gun_rel before it
	/// is reset to 0.
	/// </summary>
	int weap_rel = 0;
	GameObject shell;
	Vector3 cannon_position1;
	Vector3 cannon_position2;
	
	public int activate_fire = 1;
	/// <summary>
	/// Smoothed joystick axes. They jump to a stronger stick value in the same direction, then fall
	/// toward 0 by smooth_touch each frame.
	/// </summary>
	float joy_x;
	float joy_y;
	float smooth_touch = 0;
	/// <summary>
	/// Mouse position from the previous frame, used only for editor movement.
	/// </summary>
	float test_x;
	float test_y;
	
	/// <summary>
	/// Divides the per-frame scroll step for both the ship and the camera.
	/// </summary>
	public int fps_mode = 1;
	
	float pre_x2 = 0;
	
	public int money=10000;
	
	public int dead=0;
	
	public GameObject vint;
	
	public GameObject gun_pref;
	public GameObject triple_gun_pref;
	public GameObject opt_gun_pref;
	public GameObject rocket_pref;
	public GameObject exp1;
	public GameObject exp2;
	public GameObject bomb1;
	public GameObject bomb2;
	public GameObject bomb3;
	
	public int curr_helicopter = 1; // герои
	
	public float speed = 10;
	
	public int gun_rel ;
	
	public int reload_level = 0 ;
	public int weapon_level = 0 ;
	public int rocket_level ;
	public int life_level ;
	public int bomb_level ;
	
	public float scroll_speed ;
	
	public float shake = 0 ;
	/// <summary>
	/// Camera z kept apart from shake offsets, so the camera can be put back on its scrolled track
	/// after jitter.
	/// </summary>
	float camera_z=0;
	float pre_camera_x = 0;
	
	public float hp ;
	
	public float bonus_chance = 0.05f;
	
	float point_x;
	float point_y;
	/// <summary>
	/// Half-size of the bullet hit box in viewport units. It grows by 0.001 per frame while x stays
	/// the same, so it goes from 0.05 to 0.1 in about 50 still frames, and it drops back to 0.05 on
	/// any x move.
	/// </summary>
	float gg_size;
	Vector3 pos_bullet;
	
	int rocket_rel=0;
	/// <summary>
	/// When nonzero, hp is overwritten with this value each frame after bullet damage and before
	/// the death check.
	/// </summary>
	public int freeze_hp = 0;
	
	string load_money;
	string load_reload_level;
	string load_weapon_level;
	string load_bomb_level;
	string load_rocket_level;
	string load_life_level;
	
	public AudioClip sound_damage;
	public AudioClip sound_gg_exp;
	public AudioClip sound_lose;
	int one_dead_sound=0;
	
	/// <summary>
	/// Counts frames so that the bullet hit scan runs only on every third frame.
	/// </summary>
	int verefy_damage = 0 ;
	
	public int boss_time = 0;
	
	int bullet_opt_rel = 0;
	int bullet_opt_need = 10;
	
	/// <summary>
	/// Frames left of contact immunity. Only OnCollisionStay checks it; bullet hits do not.
	/// </summary>
	public int invisibility = 0 ;
	
	public int sound_enabled = 1;
	public int music_enabled = 1;
	
	/// <summary>
	/// x from the previous frame, used to tell whether the ship is holding still.
	/// </summary>
	float fix_x ;

	/// <summary>
	/// 1, 2 or 3 select the bullet damage multiplier. Mode 3 caps loaded levels at 2, and modes
	/// above 1 can lose upgrades on death.
	/// </summary>
	public float game_mode ;
	
	public void Start () {
		
		// Settings are stored as strings and are read as floats, then truncated to int.
		sound_enabled = (int)UnityBuiltins.parseFloat(PlayerPrefs.GetString("sound_enabled"));
		music_enabled = (int)UnityBuiltins.parseFloat(PlayerPrefs.GetString("music_enabled"));
		
		game_mode = UnityBuiltins.parseFloat(PlayerPrefs.GetString("game_mode"));
		
		shake = 0;
		
		
		gun_rel = 7;
		
		activate_fire = 1 ;
		
		bonus_chance = 0.05f ;
		
		hp = 100;
		
		speed = 99.4f;
		
		smooth_touch = 2;
		
		curr_helicopter = 2;
		
		scroll_speed = 0.7f;
		
		
		gg_size = 0.05f;
		
		// Both lookups go by object name, and Update dereferences the results every frame, so
		// "joy" and "camera" must exist when Start runs.
		my_joy = GameObject.Find("joy"); 
		my_joy_script = my_joy.GetComponent("joy_script") as joy_script ;

		my_camera = GameObject.Find("camera");
		pre_x = this.transform.position.x ;
		pre_z = this.transform.position.z ;

		camera_z = my_camera.transform.position.z ;
		
		reload_level = 1 ;
		weapon_level = 1 ;
		rocket_level = 0 ;
		life_level = 2 ;
		bomb_level = 1 ;
		
		// The stored helicopter index is shifted by one, so a stored 0 selects rotor case 1 in
		// Update.
		curr_helicopter = (int)(1+ UnityBuiltins.parseFloat(PlayerPrefs.GetString("current_helic")));
		
		this.gameObject.name = "gg" ;
		
		// Height is fixed at 54 here; after this, movement only changes x and z.
		this.transform.position = new Vector3(transform.position.x,54,transform.position.z) ;
		
		
		// money
		
		load_money = PlayerPrefs.GetString("money");
		// Defaults for missing keys: money 1000, reload 1, weapon 1, bomb 3, life 3, rocket 0.
		if(load_money == string.Empty)  load_money = "1000" ;
		
		load_reload_level = PlayerPrefs.GetString("reload_level");
		if(load_reload_level == string.Empty)  load_reload_level = "1" ;
		
		load_weapon_level = PlayerPrefs.GetString("weapon_level");
		if(load_weapon_level == string.Empty)  load_weapon_level = "1" ;
		
		load_bomb_level = PlayerPrefs.GetString("bomb_level");
		if(load_bomb_level == string.Empty)  load_bomb_level = "3" ;
		
		load_life_level = PlayerPrefs.GetString("life_level");
		if(load_life_level == string.Empty)  load_life_level = "3" ;
		
		load_rocket_level = PlayerPrefs.GetString("rocket_level");
		if(load_rocket_level == string.Empty)  load_rocket_level = "0" ;
		
		
		money = (int)UnityBuiltins.parseFloat(load_money);
		
		reload_level = (int)UnityBuiltins.parseFloat(load_reload_level);
		weapon_level = (int)UnityBuiltins.parseFloat(load_weapon_level);
		bomb_level = (int)UnityBuiltins.parseFloat(load_bomb_level);
		life_level = (int)UnityBuiltins.parseFloat(load_life_level);
		rocket_level = (int)UnityBuiltins.parseFloat(load_rocket_level);
		
		// In mode 3 each loaded level is capped at 2 for this run; for example a saved
		// weapon_level of 4 plays as 2. Nothing is written back here.
		if(game_mode == 3){
		if(reload_level  > 2) reload_level = 2 ;
		if(weapon_level  > 2) weapon_level = 2 ;
		if(bomb_level  > 2) bomb_level = 2 ;
		if(life_level  > 2) life_level = 2 ;
		if(rocket_level  > 2) rocket_level = 2 ;
		}
	}
	
	public void Update () {
		
		// Health above 100 drains by 0.1 per frame, so 110 returns to 100 after 100 frames.
		if(hp > 100) {
			hp -= 0.1f ;
			if(hp < 100) hp = 100 ;
		}
		
		// Slider 0 gives speed 98, which makes the movement divisor (101 - speed) equal 3. Slider
		// 1 gives 99.6 and a divisor of 1.4, so a larger slider moves the ship faster.
		speed = 98 + my_joy_script.slide_value*1.6f;
		
		
		// Reload levels 1 to 4 set the main gun period and the side gun period. Any other level
		// keeps the previous values (7 and 10 on the first frame).
		if(reload_level == 1) {
			gun_rel = 9 ; bullet_opt_need = 15; 
		}
		if(reload_level == 2) {
			gun_rel = 8 ;  bullet_opt_need = 13; 
		}
		if(reload_level == 3) {
			gun_rel = 7 ; bullet_opt_need = 13; 
		}
		if(reload_level == 4) {
			gun_rel = 6 ; bullet_opt_need = 11; 
		}
		
		if(transform.position.x == fix_x){
			if(gg_size < 0.1f) gg_size += 0.001f ;
		}else{
			gg_size = 0.05f ;
		}
		
		fix_x = transform.position.x ;
		
		// The twin cannons sit 5 units left and right of the ship.
		cannon_position1 = new Vector3(transform.position.x - 5, transform.position.y, transform.position.z);
		cannon_position2 = new Vector3(transform.position.x + 5, transform.position.y, transform.position.z);
		
		weap_rel = weap_rel + 1;
		
		if(activate_fire == 1) {
			// The gun fires when the counter passes gun_rel, so gun_rel 9 fires every 10 frames.
			// The else belongs to the weapon_level test: level 1 fires twin shots, and any other
			// level fires one triple shot 3 units ahead, also only on a firing frame.
			if(weap_rel  > gun_rel)	if(weapon_level == 1){
			Instantiate(gun_pref, cannon_position1, Quaternion.Euler(0, 0, 0));
			Instantiate(gun_pref, cannon_position2, Quaternion.Euler(0, 0, 0));
			}
			else{
				Instantiate(triple_gun_pref, new Vector3(transform.position.x, transform.position.y, transform.position.z + 3), Quaternion.Euler(0, 0, 0));
			}
			
			// opt gun 
			
			if(reload_level > 2){
				// With reload_level above 2, the side guns use opt_gun_pref on their own counter,
				// firing every bullet_opt_need+1 frames. Weapon level 3 adds a pair at 20 and 340
				// degrees, and level 4 or more adds a pair at 40 and 320 as well.
				bullet_opt_rel = bullet_opt_rel + 1;
				if(bullet_opt_rel > bullet_opt_need ){
					bullet_opt_rel = 0 ;
				if(weapon_level >= 3){
				shell = (GameObject)Instantiate(opt_gun_pref, transform.position, Quaternion.Euler(0, 20, 0));
				shell.transform.rotation = Quaternion.Euler(0, 20, 0);
				
				shell = (GameObject)Instantiate(opt_gun_pref, transform.position, Quaternion.Euler(0, 0, 0));
				shell.transform.rotation = Quaternion.Euler(0, 340, 0);
				}
				if(weapon_level >= 4){
				shell = (GameObject)Instantiate(opt_gun_pref, transform.position, Quaternion.Euler(0, 0, 0));
				// Rotate from the identity rotation leaves a yaw of exactly 40 degrees.
				shell.transform.Rotate(0, 40 ,0 ) ;
				shell = (GameObject)Instantiate(opt_gun_pref, transform.position, Quaternion.Euler(0, 0, 0));
				shell.transform.Rotate(0, 320 ,0 ) ;
				}
					
					
				}
			}
			else{
			// Without the reload upgrade, the side pairs use gun_pref and fire on the main gun's
			// frames.
			if(weapon_level >= 3)	if(weap_rel  > gun_rel ){
				shell = (GameObject)Instantiate(gun_pref, transform.position, Quaternion.Euler(0, 20, 0));
				shell.transform.rotation = Quaternion.Euler(0, 20, 0);
				
				shell = (GameObject)Instantiate(gun_pref, transform.position, Quaternion.Euler(0, 0, 0));
				shell.transform.rotation = Quaternion.Euler(0, 340, 0);
				
			}	
			if(weapon_level >= 4)	if(weap_rel  > gun_rel ){
				shell = (GameObject)Instantiate(gun_pref, transform.position, Quaternion.Euler(0, 0, 0));
				shell.transform.Rotate(0, 40 ,0 ) ;
				shell = (GameObject)Instantiate(gun_pref, transform.position, Quaternion.Euler(0, 0, 0));
				shell.transform.Rotate(0, 320 ,0 ) ;
			}
			}
			// The reset comes after every check that reads the counter this frame; moving it
			// earlier would stop the side guns here from ever firing.
			if(weap_rel  > gun_rel) weap_rel = 0 ;
			
			// ракеты
				rocket_rel = rocket_rel + 1 ;
				
				// Rocket levels 1 to 4 fire every 81, 71, 61 or 51 frames. At level 0 the counter
				// keeps counting but nothing fires.
				if(rocket_level == 1 )	if(rocket_rel > 80){ 
				rocket_rel = 0 ;
				Instantiate(rocket_pref, transform.position, transform.rotation);
				}
				if(rocket_level == 2 )	if(rocket_rel > 70){ 
				rocket_rel = 0 ;
				Instantiate(rocket_pref, transform.position, transform.rotation);
				}
				if(rocket_level == 3 )	if(rocket_rel > 60){ 
				rocket_rel = 0 ;
				Instantiate(rocket_pref, transform.position, transform.rotation);
				}
				if(rocket_level == 4 )	if(rocket_rel > 50){ 
				rocket_rel = 0 ;
				Instantiate(rocket_pref, transform.position, transform.rotation);
				}
			// ракеты
		}
			
			
		if(activate == 0){
		
		float speed_fly_x;
	    
		speed_fly_x = 101-speed ;
	     
	    // Worked trace with the stick held at 10: joy_x jumps to 10 and decays to 8 each frame.
	    // After release it falls 6, 4, 2, 0 because smooth_touch is 2.
	    if(my_joy_script.current_x != joy_x){ // apply change speed
			if(my_joy_script.current_x < 0) if(joy_x > my_joy_script.current_x) joy_x = my_joy_script.current_x ;
			if(my_joy_script.current_x > 0)  if(joy_x < my_joy_script.current_x) joy_x = my_joy_script.current_x ;
		}
			
		
		if(joy_x > 0) {joy_x = joy_x - smooth_touch ;  if(joy_x <0) joy_x = 0 ;}
		if(joy_x < 0) {joy_x = joy_x + smooth_touch ;  if(joy_x >0) joy_x = 0 ;}
		
		if(my_joy_script.current_y != joy_y){
			if(my_joy_script.current_y < 0) if(joy_y > my_joy_script.current_y) joy_y = my_joy_script.current_y ;
			if(my_joy_script.current_y > 0)  if(joy_y < my_joy_script.current_y) joy_y = my_joy_script.current_y ;
		}
		
		 if(joy_y > 0) {joy_y = joy_y - smooth_touch ;  if(joy_y <0) joy_y = 0 ;}
		 if(joy_y < 0) {joy_y = joy_y + smooth_touch ;  if(joy_y >0) joy_y = 0 ;}
		
		
		  // In the Windows editor the ship moves by the mouse delta, one world unit per pixel.
		  // Moving the mouse right or up raises x or z.
		  if(Application.platform == RuntimePlatform.WindowsEditor) {
		
			test_x = test_x - Input.mousePosition.x ;
			test_y = test_y - Input.mousePosition.y ;
			transform.position = new Vector3(transform.position.x -  test_x, transform.position.y, transform.position.z) ;
			transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z - test_y) ;
			test_x = Input.mousePosition.x ;
			test_y = Input.mousePosition.y ;
		  }else{
			
			  // Speed boost that grows with distance ahead of the camera. A ship 50 units ahead
			  // gets 1.0 and one 100 ahead gets the cap of 1.5.
			  float scale = ((transform.position.z - my_camera.transform.position.z +50 )/100 ) ;  
               if(scale < 1) scale = 1 ;
               if(scale > 1.5f) scale = 1.5f ;
			
			  // Positive joystick x moves toward negative world x. For example joy_x 8 with
			  // divisor 3 and scale 1 moves 2.67 units.
			  transform.position = new Vector3(transform.position.x -  joy_x / speed_fly_x * scale, transform.position.y, transform.position.z) ;
			  transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + joy_y / speed_fly_x * scale) ;
		  }
		
	    // Viewport clamp. Viewport x outside (0,1) reverts x to pre_x. When viewport y is inside,
	    // x is nudged 10 units at a time until it is on screen; otherwise z is nudged 3 units at a
	    // time toward the screen.
	    pos=my_camera.camera.WorldToViewportPoint(transform.position);
		
        if((pos.x > 0)&&(pos.x < 1)) pre_x = transform.position.x ; else  transform.position = new Vector3(pre_x, transform.position.y, transform.position.z) ;
        if((pos.y > 0)&&(pos.y < 1)) {
		pre_z = transform.position.z ;
		pos=my_camera.camera.WorldToViewportPoint(transform.position);
		while((pos.x < 0)||(pos.x > 1)){
			if(pos.x > 1) transform.position = new Vector3(transform.position.x -10, transform.position.y, transform.position.z) ;
			
			if(pos.x < 0) transform.position = new Vector3(transform.position.x +10, transform.position.y, transform.position.z) ;
			  
			pos=my_camera.camera.WorldToViewportPoint(transform.position);
		}
		}
		  else{
			if( pos.y < 0) while(pos.y < 0){
				// The point is measured before each step, so the loop ends one 3-unit step after
				// the ship is back inside.
				pos=my_camera.camera.WorldToViewportPoint(transform.position);
				transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z +3) ;
			}
			if( pos.y > 1) while(pos.y > 1){
				pos=my_camera.camera.WorldToViewportPoint(transform.position);
				transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z -3) ;
			}
			
		  }
		}
	
		// The camera closes 1/18 of the x gap each frame; a gap of 36 moves it 2 units. The inner
		// snap stops it from passing the ship.
		if(my_camera.transform.position.x < transform.position.x) {
			
			my_camera.transform.position = new Vector3(my_camera.transform.position.x+  (transform.position.x - my_camera.transform.position.x ) /18, my_camera.transform.position.y, my_camera.transform.position.z);
		
		if(my_camera.transform.position.x > transform.position.x){
			my_camera.transform.position = new Vector3(transform.position.x, my_camera.transform.position.y, my_camera.transform.position.z);
		}
		}
		
		if(my_camera.transform.position.x > transform.position.x) {
			
			my_camera.transform.position = new Vector3(my_camera.transform.position.x -  (my_camera.transform.position.x - transform.position.x ) /18, my_camera.transform.position.y, my_camera.transform.position.z);
		
		if(my_camera.transform.position.x < transform.position.x){
			my_camera.transform.position = new Vector3(transform.position.x, my_camera.transform.position.y, my_camera.transform.position.z);
		}
		}
		
		// camera no fly over place
		
		if(my_camera.transform.position.x < 880 ) my_camera.transform.position = new Vector3(880, my_camera.transform.position.y, my_camera.transform.position.z) ;
		// Together with the 880 floor just before, this keeps the camera's x in 880 to 920
		// wherever the ship is.
		if(my_camera.transform.position.x > 920 ) my_camera.transform.position = new Vector3(920, my_camera.transform.position.y, my_camera.transform.position.z) ;
		
		// gg autoscroll, shake, yaw
		
		transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + scroll_speed/fps_mode);
	
		// The camera and camera_z advance by the same step as the ship, so the shake reset
		// restores the scrolled z.
		my_camera.transform.position = new Vector3(my_camera.transform.position.x, my_camera.transform.position.y, my_camera.transform.position.z + scroll_speed/fps_mode);
		camera_z = camera_z + scroll_speed/fps_mode;
	
	
	// Motion in +x since last frame banks toward -45 degrees of roll, and motion in -x toward +45.
	// When x equals pre_x, the roll component is eased back toward level.
	if(pre_x2 < transform.position.x)    transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(transform.rotation.eulerAngles.x ,transform.rotation.eulerAngles.y , -45.0f),0.6f) ;
	if(pre_x2 > transform.position.x)    transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(transform.rotation.eulerAngles.x ,transform.rotation.eulerAngles.y , 45.0f),0.6f) ;
	if(transform.position.x == pre_x) transform.rotation = Quaternion.Slerp(transform.rotation, new Quaternion( transform.rotation[0] , transform.rotation[1],0 ,transform.rotation[3] ),0.3f);
    	
	pre_x2 = transform.position.x ;
	
	// Each frame the camera is offset randomly within plus or minus shake on x and z. Shake falls
	// by 0.4 per frame, so 10 lasts 25 frames. Only z is restored from camera_z; x is left to the
	// follow code.
	if(shake > 0) { // shake
		
		shake = shake - 0.4f ;
		if(shake < 0) shake = 0 ;
		my_camera.transform.position = new Vector3(my_camera.transform.position.x -  shake, my_camera.transform.position.y, my_camera.transform.position.z) ;
		my_camera.transform.position = new Vector3(my_camera.transform.position.x +  shake*(Random.value*2), my_camera.transform.position.y, my_camera.transform.position.z) ;
		my_camera.transform.position = new Vector3(my_camera.transform.position.x, my_camera.transform.position.y, my_camera.transform.position.z -  shake) ;
		my_camera.transform.position = new Vector3(my_camera.transform.position.x, my_camera.transform.position.y, my_camera.transform.position.z +  shake*(Random.value*2)) ;
		if(Random.value > 0.5f) my_camera.transform.position = new Vector3(my_camera.transform.position.x, my_camera.transform.position.y, camera_z) ;
	}else{
		pre_camera_x = my_camera.transform.position.x ;
		my_camera.transform.position = new Vector3(my_camera.transform.position.x, my_camera.transform.position.y, camera_z) ;
	}
	
		// MINUS LIFE
		
		if(dead == 0){
		// Runs only while alive.
		verefy_damage = verefy_damage+1 ;
		if(verefy_damage == 3){ 
		verefy_damage = 0 ;
		
		// Bullet damage multiplier by mode. Any other mode leaves it 0, so bullets do no damage.
		float speed_super = 0 ;
	    if(game_mode == 1) speed_super = 3 ;
	    if(game_mode == 2) speed_super = 7 ;
	    if(game_mode == 3) speed_super = 12 ;
		
		
		// Hits are tested in viewport space as a square of half-size gg_size around the ship,
		// ignoring depth.
		Vector3 pos_gg=my_camera.camera.WorldToViewportPoint(transform.position);
		GameObject[] objs = GameObject.FindGameObjectsWithTag("bullet1");
		foreach (GameObject obj in objs) {
			if(obj != null){
				 pos_bullet=my_camera.camera.WorldToViewportPoint(obj.transform.position);
			point_x = pos_bullet.x - pos_gg.x ;
			point_y = pos_bullet.y - pos_gg.y ;
			
			if((point_x > - gg_size)&& (point_x < gg_size) && (point_y > - gg_size) && (point_y < gg_size) ){
				if(sound_enabled == 1) AudioSource.PlayClipAtPoint(sound_damage,transform.position);
				enemy_bullet1_script enemy_bullet1 = obj.GetComponent("enemy_bullet1_script") as enemy_bullet1_script ;
				// Damage scales with the bullet's x scale; scale 2 in mode 2 costs 14 hp.
				hp = hp - (enemy_bullet1.transform.localScale.x * speed_super) ;
				Destroy(obj.gameObject) ;
			}}
		}
		
		
		// bullet2 and booth_bullet hits cost a fixed 4 × multiplier (28 in mode 2) and leave an
		// explosion.
		objs = GameObject.FindGameObjectsWithTag("bullet2");
		foreach (GameObject obj in objs) {
			
			if(obj != null){
				pos_bullet=my_camera.camera.WorldToViewportPoint(obj.transform.position);
				point_x = pos_bullet.x - pos_gg.x ;
				point_y = pos_bullet.y - pos_gg.y ;
			
				if((point_x > - gg_size)&& (point_x < gg_size) && (point_y > - gg_size) && (point_y < gg_size) ){
					hp = hp - 4*speed_super;
					Destroy(obj.gameObject) ;
					// Destroy is deferred until the end of the frame, so the bullet's transform
					// can still be read here.
					Instantiate(exp1, obj.transform.position, obj.transform.rotation) ;
					if(sound_enabled == 1) AudioSource.PlayClipAtPoint(sound_damage,transform.position);
				}
			}
		}
		
		objs = GameObject.FindGameObjectsWithTag("booth_bullet");
		foreach (GameObject obj in objs) {
		
			if(obj != null){
				
				pos_bullet=my_camera.camera.WorldToViewportPoint(obj.transform.position);
				point_x = pos_bullet.x - pos_gg.x ;
				point_y = pos_bullet.y - pos_gg.y ;
		
				if((point_x > - gg_size)&& (point_x < gg_size) && (point_y > - gg_size) && (point_y < gg_size) ){
					hp = hp - 4*speed_super;
					Destroy(obj.gameObject) ;
					Instantiate(exp1, obj.transform.position, obj.transform.rotation) ;
					if(sound_enabled == 1) AudioSource.PlayClipAtPoint(sound_damage,transform.position);
				}
			}
		}
		
		}
	}
		// MINUSE LIFE
		
		if(freeze_hp != 0)  hp = freeze_hp ;
		
		// Counts down one frame at a time; 200 lasts 200 frames.
		if(invisibility > 0) invisibility = invisibility -1 ;
		
		
		// Losing a life: 100 frames of forced approach, one life level spent and hp set back to
		// 100. If no bomb3 clone exists and lives remain, a bomb3 is spawned with time 200 along
		// with 200 frames of immunity.
		if(hp <= 0 ) {

		activate = 100 ;
		
		life_level = life_level -1 ;
		
		hp = 100 ;
		
		if(GameObject.Find("bomb3(Clone)") == null)if(life_level != -1){ 
			GameObject instan_bomb ;
			instan_bomb = (GameObject)Instantiate(bomb3, transform.position, transform.rotation)  ;
			bomb3_script bomb_script = instan_bomb.GetComponent("bomb3_script") as bomb3_script;
			bomb_script.time = 200 ;
			invisibility = 200 ;
		}
		
		if(dead == 0) {shake = 10 ; 
		Instantiate(exp2, transform.position, transform.rotation) ;
		}
		
		// The ship is placed 500 units behind the camera. The approach below adds 5 units per
		// frame for 100 frames while both scroll equally, which brings it back level with the
		// camera.
		transform.position = new Vector3(transform.position.x, transform.position.y, my_camera.transform.position.z - 500) ;
		
		// Above mode 1, weapon, rocket and reload levels each have a separate 50% chance to drop
		// by one, never below 1.
		if(	game_mode > 1) { // sometimes lose upgrade
		if( Random.value > 0.5f) if(weapon_level > 1) {weapon_level = weapon_level -1 ; }
		if( Random.value > 0.5f) if(rocket_level > 1) rocket_level = rocket_level -1 ;
		if( Random.value > 0.5f) if(reload_level > 1) reload_level = reload_level -1 ;
		}
		
		// Out of lives. life_level returns to 0 and hp to 0, so this branch runs again every
		// frame; the dead flag lets the game-over part run only once.
		if(life_level == -1) {life_level = 0 ; hp = 0;
		
		if(dead == 0){
		dead = 1 ;
		int level = 0  ;
        // The highest-numbered controller object present sets the level, and mode 2 adds 10 and
        // mode 3 adds 20. For example controller 4 in mode 3 gives 24.
        if(GameObject.Find("1enemy_controller1")!=null) level = 1 ;
        if(GameObject.Find("1enemy_controller2")!=null) level = 2 ;
        if(GameObject.Find("1enemy_controller3")!=null) level = 3 ;
        if(GameObject.Find("1enemy_controller4")!=null) level = 4 ;
        if(GameObject.Find("1enemy_controller5")!=null) level = 5 ;
        if(GameObject.Find("1enemy_controller6")!=null) level = 6 ;
        if(GameObject.Find("1enemy_controller7")!=null) level = 7 ;
        if(GameObject.Find("1enemy_controller8")!=null) level = 8 ;
        if(GameObject.Find("1enemy_controller9")!=null) level = 9 ;
        if(GameObject.Find("1enemy_controller10")!=null) level = 10 ;
		if(game_mode == 2) level = level+10 ;
		if(game_mode == 3) level = level+20 ;
		
		Dictionary<string, string> dict = new Dictionary<string, string>();
        dict.Add("Level",level.ToString());  
		
		if(music_enabled == 1) AudioSource.PlayClipAtPoint(sound_lose,transform.position);
		}
		// Firing and scrolling stop. The scroll ramp at the end of Update only runs while dead is
		// 0, so scrolling stays stopped.
		activate_fire = 0 ;
		scroll_speed = 0 ;
			
		}
		}
		
		// The approach moves the ship forward 5 units per frame and pins its x to the camera's x.
		if(activate > 0){
			activate = activate - 1 ;
			transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z +5);
			transform.position = new Vector3(my_camera.transform.position.x, transform.position.y, transform.position.z);
		}
		
		
	// Rotor spin per helicopter: 1 and 3 turn about y at 20 and 10 degrees per frame, and 2 turns
	// about z at 20.
	if(curr_helicopter == 1)	vint.transform.Rotate(0, 20 ,0) ;
	if(curr_helicopter == 2)	vint.transform.Rotate(0, 0 ,20) ;
	if(curr_helicopter == 3)	vint.transform.Rotate(0, 10 ,0) ;
	
	// Scroll speed climbs 0.05 per frame back to 0.7, about 14 frames from 0.
	if( (dead == 0) && (scroll_speed < 0.7f)) scroll_speed = scroll_speed + 0.05f ;
	}
	
	/// <summary>
	/// Disabling the component stops Update. Unity still delivers collision messages to disabled
	/// behaviours, so contact damage can still apply.
	/// </summary>
	public void pause(){
		this.enabled = false ;
	}
	
	public void play(){
		this.enabled = true ;
	}

	/// <summary>
	/// Called for each physics step of contact. Each named hazard has a 50% chance to cost 1 hp in
	/// mode 1 and 2 hp otherwise; the boss blade only hurts when its x scale is above 160.
	/// </summary>
	public void OnCollisionStay(Collision coll){
		if(invisibility == 0){
		
		if(coll.gameObject.name=="el_blade_fbx"){if(Random.value > 0.5f) { if(game_mode == 1) hp = hp - 1 ;else hp = hp - 2;} }
		if(coll.gameObject.name=="lazer"){if(Random.value > 0.5f) { if(game_mode == 1) hp = hp - 1 ;else hp = hp - 2;} }
		if(coll.gameObject.name=="boss5_blade_plane"){if(Random.value > 0.5f) if(coll.gameObject.transform.localScale.x > 160) { if(game_mode == 1) hp = hp - 1 ;else hp = hp - 2;}  }
	}
	}

	/// <summary>
	/// Unity calls this on quit; it only writes a log line.
	/// </summary>
	public void OnApplicationQuit(){
	    print("GAME EXIT");
	}
	
	/// <summary>
	/// Frame counts in this class map to time through this rate: at 40 frames per second a 10-frame
	/// gun period is a quarter second.
	/// </summary>
	public void Main(){
				Application.targetFrameRate = 40 ;
			
	} 
}
