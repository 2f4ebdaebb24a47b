/*
 * Draws the in-game HUD: the hp and bomb icons, three number drawers showing hp, life_level and
 * bomb_level, and a superattack touch button. When the player dies it fades in a death overlay,
 * then a game-over banner, and waits for a touch to leave the level. Start must find both gg and
 * button_pause, because Update and OnGUI read their scripts every frame. Setting draw_gui to
 * anything but 1 blanks the numbers and hides everything OnGUI draws.
 */
using UnityEngine;
/// <summary>
/// Screen GUI script
/// for game SHOOT'n'SCROLL 3D
/// draw all on-screen game GUI
/// </summary>
public class screen_gui_script : MonoBehaviour {
	private int i;
	public Texture2D dead_image;
	public Texture2D hp_image;	
	private float hp_image_width;
	private float hp_image_height;
	private int hp_image_x;
	private int hp_image_y;
	public Texture2D bomb_image;
	private float bomb_image_width;
	private float bomb_image_height;
	private int bomb_image_x;
	private int bomb_image_y;
	public GameObject number_drawer;
	private GameObject my_number_drawer;
	private number_drawer_script my_number_drawer_script;
	private GameObject my_number_drawer2;
	private number_drawer_script my_number_drawer_script2;
	private GameObject my_number_drawer3;
	private number_drawer_script my_number_drawer_script3;
	private GameObject my_gg;
	private gg_script my_gg_script;
	private float alpha;
	private int step;
	[HideInInspector] public int draw_gui = 1;
	public Texture2D game_over_image;
	private int game_over_draw;
	private float game_over_width;
	private float game_over_height;
	private float game_over_x;
	private float game_over_y;
	//touch buttons:
	public Texture2D image;
	[HideInInspector] public float touch_x;
	[HideInInspector] public float touch_y;
	[HideInInspector] public float width;
	[HideInInspector] public float height;
	[HideInInspector] public float mask_width;
	[HideInInspector] public float mask_height;	
	[HideInInspector] public float x;
	[HideInInspector] public float y;
	[HideInInspector] public float mask_x;
	[HideInInspector] public float mask_y;	
	private button_pause_script my_pause;
	//constructor:
	public screen_gui_script() {
		// Screen.width / 13 is integer division, truncated before it becomes a float. A width of
		// 1080 gives 83, so the bomb icon sits flush right at x 997.
		hp_image_width = Screen.width / 13;
		hp_image_height = Screen.width / 13;
		hp_image_x = 15;
		hp_image_y = 15;
		bomb_image_width = Screen.width / 13;
		bomb_image_height = Screen.width / 13;
		bomb_image_x = (int)(Screen.width - bomb_image_width);
		bomb_image_y = 15;
		
		game_over_width = Screen.width * 0.7f;
		game_over_height = Screen.height * 0.12f;
		// The banner is 70% of the screen width, centred horizontally, with its top at a quarter
		// of the screen height.
		game_over_x = Screen.width / 2 - game_over_width / 2;
		game_over_y = Screen.height * 0.25f;
	}
	// Use this for initialization
	void  Start (){
		AdmobAd.Instance().HideBannerAd();
		my_pause = GameObject.Find("button_pause").GetComponent("button_pause_script") as button_pause_script;
		//touch button:
		image = (Texture2D)Resources.Load("superattack");
		// The superattack button is a square 15% of the screen width, flush right, with its top at
		// mid-height. The mask equals the button, so the adjustments below leave it unchanged.
		width = Screen.width * 0.15f;
		height = width;	
		x = Screen.width - width;
		y = Screen.height / 2;	
		mask_width = width;
		mask_height = height;
		mask_x = x;
		mask_y = y;
		if(mask_width != width){
			float temp_w = mask_width - width;
			mask_x -= temp_w / 2;
		}
		if(mask_height != height){
			float temp_h = mask_height - height;
			mask_y -= temp_h / 2;
		}
		
		my_gg = GameObject.Find("gg");
		my_gg_script = my_gg.GetComponent("gg_script") as gg_script;
		// Three drawers are spawned from the prefab: hp beside the hp icon, life_level at half
		// size over that icon, and bomb_level left of the bomb icon. With an 83-pixel icon,
		// full-size glyphs are 141 wide and spaced 112 apart.
		my_number_drawer = (GameObject)Instantiate(number_drawer,transform.position,transform.rotation);
		my_number_drawer_script = my_number_drawer.GetComponent("number_drawer_script") as number_drawer_script;
		my_number_drawer_script.x = hp_image_x + hp_image_width;
		my_number_drawer_script.y = hp_image_y - hp_image_height / 2.3f;
		my_number_drawer_script.char_space_w = (int)(hp_image_width * 1.7f * 0.8f);
		my_number_drawer_script.char_width = (int)(hp_image_width * 1.7f);
		my_number_drawer_script.char_height = (int)(hp_image_height * 1.7f);
		my_number_drawer2 = (GameObject)Instantiate(number_drawer,transform.position,transform.rotation);
		my_number_drawer_script2 = my_number_drawer2.GetComponent("number_drawer_script") as number_drawer_script;
		my_number_drawer_script2.x = hp_image_x + hp_image_width / 6;
		my_number_drawer_script2.y = hp_image_y;
		my_number_drawer_script2.char_space_w = (int)(hp_image_width * 1.7f * 0.8f);
		my_number_drawer_script2.char_width = (int)(hp_image_width * 1.7f / 2);
		my_number_drawer_script2.char_height = (int)(hp_image_height * 1.7f / 2);
		my_number_drawer3 = (GameObject)Instantiate(number_drawer,transform.position,transform.rotation);
		my_number_drawer_script3 = my_number_drawer3.GetComponent("number_drawer_script") as number_drawer_script;
		my_number_drawer_script3.x = bomb_image_x - bomb_image_width - bomb_image_width / 2;
		my_number_drawer_script3.y = hp_image_y - hp_image_height / 2.3f;
		my_number_drawer_script3.char_space_w = (int)(hp_image_width * 1.7f * 0.8f);
		my_number_drawer_script3.char_width = (int)(hp_image_width * 1.7f);
		my_number_drawer_script3.char_height = (int)(hp_image_height * 1.7f);
	}
	
	//--update--
	// Update is called once per frame
	void  Update (){
		if(draw_gui == 1)
		{
			// Hp is rounded up, so 0.2 hp shows as 1. The drawers redo their layout only when this
			// text actually changes.
			my_number_drawer_script.text = Mathf.Ceil(my_gg_script.hp).ToString();
			my_number_drawer_script2.text = my_gg_script.life_level.ToString();
			my_number_drawer_script3.text = my_gg_script.bomb_level.ToString();
			// The button responds only while the game is unpaused and the player is alive. A touch
			// that begins inside it sets double_touch on fire_button_script to 16.
			if(my_pause.pause == 0 && my_gg_script.dead == 0){
				for(i = 0; i < Input.touchCount; i++){
					touch_x = Input.GetTouch(i).position.x;
					touch_y = Screen.height - Input.GetTouch(i).position.y;			
					if(touch_x > mask_x && touch_x < mask_x + mask_width && touch_y > mask_y && touch_y < mask_y + mask_height){
						if(Input.GetTouch(i).phase == TouchPhase.Began){
							fire_button_script script0 = GameObject.Find("fire_button").GetComponent("fire_button_script") as fire_button_script;
							script0.double_touch = 16;
						}
					}
				}
			}
		}
		else
		{
			// Empty strings make each drawer rebuild with zero glyphs, which hides the numbers.
			my_number_drawer_script.text = string.Empty;
			my_number_drawer_script2.text = string.Empty;
			my_number_drawer_script3.text = string.Empty;
		}
		// While dead, alpha rises by 0.01 per frame and reaches 1 in about 100 frames. step counts
		// only while dead.
		if(my_gg_script.dead == 1)
		{
			if(alpha < 1)
			alpha += 0.01f;
			step ++;
		}
		// After 110 frames of death the banner turns on, and any touch that ends loads
		// ad_admob_scene.
		if(step > 110)
		{
			game_over_draw = 1;
			for(i = 0; i < Input.touchCount; i++){
				if(Input.GetTouch(i).phase == TouchPhase.Ended){
					Application.LoadLevel("ad_admob_scene");
				}
			}
		}		
	}
	
	//--draw--
	void  OnGUI (){
		if(draw_gui == 1)
		{
			// The HUD is drawn opaque. GUI.color then switches to alpha, so the death overlay and
			// banner fade in.
			if(alpha < 1)
			GUI.color = new Color(1, 1, 1, 1);	
			// The superattack button is drawn only when bombs remain and the game is not paused.
			if(my_gg_script.bomb_level > 0 && my_pause.pause == 0)
			GUI.DrawTexture(new Rect(x,y,width,height),image);
			GUI.DrawTexture(new Rect(hp_image_x,hp_image_y,hp_image_width,hp_image_height),hp_image);
			GUI.DrawTexture(new Rect(bomb_image_x,bomb_image_y,bomb_image_width,bomb_image_height),bomb_image);
			if(alpha < 1)
			GUI.color = new Color(1, 1, 1, alpha);
			if(my_gg_script.dead == 1)
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), dead_image);
			if(game_over_draw == 1)
			{
				GUI.DrawTexture(new Rect(game_over_x,game_over_y,game_over_width,game_over_height),game_over_image);	
			}
		}
	}
}
