/*
 * Runs the mission-complete sequence. Start removes all enemy bullets and plays music if it is
 * enabled. Update then counts frames, popping in three images with sounds and shake, and at frame
 * 400 it saves progress to PlayerPrefs and changes scene. OnGUI draws each image once its flag is
 * set, scaled about its centre. Both Start and Update read and write gg_script on the object named
 * gg, so that object must exist when Start runs.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
/// <summary>
/// Mission complete script
/// for game SHOOT'n'SCROLL 3D
/// </summary>
public class mission_complete_script : MonoBehaviour {
	public Texture2D image1;
	public Texture2D image2;
	public Texture2D image3;	
	private float image1_width;
	private float image1_height;
	private float image1_x;
	private float image1_y;
	/// <summary>
	/// Each scale starts at 2 and drops by 0.25 per frame once its image is shown: 2, 1.75, 1.5,
	/// 1.25, 1. This shrinks the image into place over four frames.
	/// </summary>
	private float image1_scale;
	/// <summary>
	/// Set to 1 by Update when the image should be drawn. OnGUI draws nothing while it is 0.
	/// </summary>
	private int image1_draw;
	private float image2_width;
	private float image2_height;
	private float image2_x;
	private float image2_y;
	private float image2_scale;
	private int image2_draw;
	private float image3_width;
	private float image3_height;
	private float image3_x;
	private float image3_y;
	private float image3_scale;
	private int image3_draw;
	public int curr_level;
	/// <summary>
	/// Frames since Start; every timed event in Update keys off this count.
	/// </summary>
	private int step;
	private GameObject my_gg;
	private gg_script my_gg_script;
	private GameObject[] all_enemy_bullets;
	public GameObject sound1;
	public GameObject sound2;
	//constuctor:
	public mission_complete_script () {
		image1_width = Screen.width * 0.8f;
		image1_height = Screen.height / 1.8f;
		// Dividing by 2.2 rather than 2 shifts the image right of centre. On a 1000-wide screen x
		// is about 136 instead of 100.
		image1_x = Screen.width / 2 - image1_width / 2.2f;
		image1_y = image1_height * 0.2f;
		image1_scale = 2;
		image2_width = Screen.width / 2.9f;
		image2_height = Screen.height / 9;
		image2_x = Screen.width / 2 - image2_width / 2.08f;
		image2_y = image2_height * 2;
		image2_scale = 2;
		image3_width = Screen.width / 1.5f;
		image3_height = Screen.height / 7;
		image3_x = Screen.width / 2 - image3_width / 2.05f;
		image3_y = image3_height * 2.3f;
		image3_scale = 2;
	}
	//--set ups--
	// Use this for initialization
	void  Start (){
		my_gg = GameObject.Find("gg");
		my_gg_script = my_gg.GetComponent("gg_script") as gg_script;
		if(my_gg_script.music_enabled == 1)
		audio.Play();
		if(my_gg_script.dead == 1)
		Destroy(gameObject);
		// Bullets with all three enemy tags are merged into one array and destroyed, so none
		// remain in the scene during the sequence.
		all_enemy_bullets = GameObject.FindGameObjectsWithTag("bullet1");
		all_enemy_bullets = all_enemy_bullets.Concat(GameObject.FindGameObjectsWithTag("bullet2")).ToArray();
		all_enemy_bullets = all_enemy_bullets.Concat(GameObject.FindGameObjectsWithTag("booth_bullet")).ToArray();	
		for(int i = 0; i < all_enemy_bullets.Length; i++){
			Destroy(all_enemy_bullets[i]);
		}
	}
	
	// Update is called once per frame
	void  Update (){
		step ++;
		// Fires exactly once, at frame 400. Every value is stored as a string.
		if(step == 400)
		{
			PlayerPrefs.SetString("money",my_gg_script.money.ToString());
			PlayerPrefs.SetString("reload_level",my_gg_script.reload_level.ToString());
			PlayerPrefs.SetString("weapon_level",my_gg_script.weapon_level.ToString());
			PlayerPrefs.SetString("rocket_level",my_gg_script.rocket_level.ToString());
			PlayerPrefs.SetString("bomb_level",my_gg_script.bomb_level.ToString());
			PlayerPrefs.SetString("life_level",my_gg_script.life_level.ToString());
			PlayerPrefs.SetString("last_completed",curr_level.ToString());	
			// level_clear must already hold a numeric string, or the parse throws. The value is
			// parsed as a float with the invariant culture and then truncated.
			int temp = (int)float.Parse(PlayerPrefs.GetString("level_clear"), CultureInfo.InvariantCulture);
			// Raises level_clear only when this level beats the stored one, and never for level
			// 10.
			if(curr_level > temp && curr_level != 10){
				PlayerPrefs.SetString("level_clear",curr_level.ToString());
				// The highest-numbered 1enemy_controllerN found wins, because later checks
				// overwrite earlier ones. The game mode then adds an offset and the result is
				// incremented: controller 3 in mode 2 gives 3+10+1 = 14.
				int level = 0;
				if(GameObject.Find("1enemy_controller1") != null) level = 1;
				if(GameObject.Find("1enemy_controller2") != null) level = 2;
				if(GameObject.Find("1enemy_controller3") != null) level = 3;
				if(GameObject.Find("1enemy_controller4") != null) level = 4;
				if(GameObject.Find("1enemy_controller5") != null) level = 5;
				if(GameObject.Find("1enemy_controller6") != null) level = 6;
				if(GameObject.Find("1enemy_controller7") != null) level = 7;
				if(GameObject.Find("1enemy_controller8") != null) level = 8;
				if(GameObject.Find("1enemy_controller9") != null) level = 9;
				if(GameObject.Find("1enemy_controller10") != null) level = 10;
				float mode = float.Parse(PlayerPrefs.GetString("game_mode"), CultureInfo.InvariantCulture);
				if(mode == 2) level += 10;
				if(mode == 3) level += 20;
				level ++;
				Dictionary<string, string> dict = new Dictionary<string, string>();
				dict.Add("Level", level.ToString());
			}
			// Levels 6 and 10 go to rateme_scene. Every other level goes to menu_mission, and
			// levels 2 and 4 first request an interstitial.
			if(curr_level == 6 || curr_level == 10)
			Application.LoadLevel("rateme_scene");
			else {
				if(curr_level == 2 || curr_level == 4){
					AdmobAd.Instance().LoadInterstitialAd(false);
				}
				Application.LoadLevel("menu_mission");
			}
		}
		// Three stages start at frames 111, 131 and 151. Each plays its sound a few frames in,
		// sets shake to 10 four frames after that, turns on its image and shrinks its scale. The
		// stages stay active afterwards, so scales simply rest at 1.
		if(step > 110)
		{
			if(step == 115)
			Instantiate(sound1,transform.position,transform.rotation);
			if(step == 119)
			my_gg_script.shake = 10;
			image1_draw = 1;
			if(image1_scale > 1)
			image1_scale -= 0.25f;
		}
		if(step > 130)
		{
			if(step == 131)
			Instantiate(sound2,transform.position,transform.rotation);
			if(step == 135)
			my_gg_script.shake = 10;
			image2_draw = 1;
			if(image2_scale > 1)
			image2_scale -= 0.25f;
		}
		
		if(step > 150)
		{
			if(step == 151)
			Instantiate(sound2,transform.position,transform.rotation);
			if(step == 155)
			my_gg_script.shake = 10;
			image3_draw = 1;
			if(image3_scale > 1)
			image3_scale -= 0.25f;
		}
	}
	
	void  OnGUI (){
		if(image1_draw == 1)
		{		
			GUIUtility.ScaleAroundPivot(new Vector2(image1_scale,image1_scale),new Vector2(image1_x + image1_width/2,image1_y + image1_height/2));			
			GUI.DrawTexture(new Rect(image1_x,image1_y,image1_width,image1_height),image1);		
		}
		// The matrix is reset after each image so one image's scaling does not carry into the next
		// draw.
		GUI.matrix = Matrix4x4.identity;
		if(image2_draw == 1)
		{		
			GUIUtility.ScaleAroundPivot(new Vector2(image2_scale,image2_scale),new Vector2(image2_x + image2_width/2,image2_y + image2_height/2));			
			GUI.DrawTexture(new Rect(image2_x,image2_y,image2_width,image2_height),image2);		
		}
		GUI.matrix = Matrix4x4.identity;
		if(image3_draw == 1)
		{		
			GUIUtility.ScaleAroundPivot(new Vector2(image3_scale,image3_scale),new Vector2(image3_x + image3_width/2,image3_y + image3_height/2));			
			GUI.DrawTexture(new Rect(image3_x,image3_y,image3_width,image3_height),image3);		
		}
		GUI.matrix = Matrix4x4.identity;
	}
		
	/// <summary>
	/// Disabling the component stops both Update and OnGUI, freezing the step count and images
	/// until play is called.
	/// </summary>
	public void  pause (){
		enabled = false;
	}
	
	public void  play (){
		enabled = true;
	}
}
