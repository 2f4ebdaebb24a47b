using UnityEngine;
using UnityScript.Lang;

public class mission_selecter_script : MonoBehaviour 
{
	// testing features, what we need
	private int i; // always good to have for cycles xD
	public string my_text; // i don't remember why i needed this..
	public GUIStyle current_font; // text mesh style
	
	// "missions count" feature
	private int total_elements; // count of missions (remember to set total_elements value according to gui_pointer_script's total_points!)
	public Texture2D[] all_mission_image; // store every 'image_#' for specific mission. remember to drag 'game_logo' image in scene (fix)
	public string[] all_mission_text;
	public Texture2D blocked;
	private float blocked_width;
	private float blocked_height;
	public Texture2D back;
	private float[] all_image_width; // count widths for images (with scale)
	private float[] all_image_height; // count heights for images (with scale)
	private float[] scale; // scale for every 'image_#' (mission)
	// values to drag 'image_#' when swiping
	public int current_mission; // current mission number (change in 'else_objects' in Unity5)
	private float mission_image_width; // mission width in pixels
	private float mission_image_height; // mission height in pixels
	private float start_x; // position (in pixels) with critical scale (1.2)
	private float drawed_x; // current drawed position
	private float drawed_y; // current drawed position
	// control handle (phone)
	private float touch_x; // to check if we held finger and where did it hold
	private float touch_y; // to check if we held finger and where did it hold
	
	private string now_clear;
	
	private float selecter_y;
	
	public mission_selecter_script() 
	{
		// CHANGE IMAGES COUNT HERE -> (***(chnage this value to your images count in 'else_objects')***); <- CHANGE IMAGES COUNT HERE
		total_elements = 10; // this is count of images
		// The loops index by all_mission_image.Length, so that array must not end up longer than
		// total_elements, the size of the per-image arrays made in Awake.
		all_mission_image = new Texture2D[total_elements]; // store every 'image_#' for specific mission. remember to drag 'game_logo' image in scene (fix)
		all_mission_text = new string[total_elements]; // store every 'description' for specific mission_image. remember to count this in 'all_mission_image' is you change total_elements
	}
	
	public virtual void Awake() // screen sizes are read once the scene is loaded
	{
		// SET DEFAULT BLOCKED IMAGE SIZE
		blocked_width = (Screen.width/6);
		blocked_height = (Screen.height/6);
		all_image_width = new float[total_elements]; // count widths for images (with scale)
		all_image_height = new float[total_elements]; // count heights for images (with scale)
		scale = new float[total_elements]; // scale for every 'image_#' (mission)
		// SET DEFAULT MISSION IMAGE'S SIZE (set **CAREFULLY**)
		mission_image_width = (Screen.width/2);
		mission_image_height = (Screen.height/2);
		// SET DEFAULT MISSION POSITION
		start_x = (Screen.width/2) - (mission_image_width/2);
		// SET DEFAULT SELECTER'S HEIGHT
		selecter_y = Screen.height/8;
	}
	
	public virtual void Start() // firstly called method
	{
		// custom image size
		// CHANGE MISSION IMAGE SIZE (**CAREFULLY**) HERE
		mission_image_width = (Screen.width/2);
		mission_image_height = (Screen.height/3.3f);
		
		// accept saved mission number
		now_clear = PlayerPrefs.GetString("level_clear");
		// A missing key reads as empty. It is stored as "0", which leaves only mission 0 unlocked
		// (see the lock test in OnGUI).
		if (now_clear == string.Empty)
		{
			now_clear = "0";
			PlayerPrefs.SetString("level_clear", "0");
		}
		
		current_mission = (int)UnityBuiltins.parseFloat(PlayerPrefs.GetString("last_completed")); // accept saved mission number
		// 9 is the last index for ten missions, so change it along with total_elements. Negative
		// values are not clamped.
		if (current_mission > 9) current_mission = 9;
		
		// Image i is drawn at drawed_x + i*width, so this centres current_mission. For example,
		// with a screen of 800, a width of 400 and mission 2, start_x = 200 - 800 = -600 and image
		// 2 lands at 200.
		start_x = (Screen.width/2)-(mission_image_width/2);
		start_x -= (current_mission*mission_image_width);
		// Starting on the target means no slide plays on load.
		drawed_x = start_x;
		
		for (i=0; i<all_mission_image.Length; i++)
		{
			all_image_width[i] = mission_image_width;
			all_image_height[i] = mission_image_height;
			scale[i] = 1;
		}
		
		// DESCRIPTION
		// CHANGE MISSION DESCRIPTION TEXT (all_mission_text) HERE
		all_mission_text[0] = "Description:\nDestroy 5 enemys helicopters \nSkill: Rookie \nReward: 5 stars";
		all_mission_text[1] = "Description:\nmission 2\nSkill: Rookie \nReward: 10 stars";
		
		all_mission_text[2] = "Description:\nmission 3 \nSkill: Rookie \nReward: 15 stars";
		all_mission_text[3] = "Description:\nmission 4 \nSkill: Rookie \nReward: 50 stars";
		all_mission_text[4] = "Description:\nmission 5\nSkill: Rookie \nReward: 500 stars";
	}
	
	public virtual void Update() // runtime method
	{	
		// keys events
		if (Input.GetKeyDown("a") && current_mission>0)
			current_mission--;
		if (Input.GetKeyDown("d") && current_mission<all_mission_image.Length-1)
			current_mission++;
		
		// control events
		foreach (Touch curr_finger in Input.touches)
		{
			// Touch y counts from the bottom, so only touches in the upper half of the screen can
			// swipe.
			if (curr_finger.position.y <= Screen.height/2) continue;
			
			if (curr_finger.phase==TouchPhase.Began) // player held finger on screen
				touch_x = curr_finger.position.x;
			// touch_x == 0 means no swipe is armed. A step clears it, so one drag moves one
			// mission until Began or the end of a slide re-arms it. A touch beginning at x 0 never
			// swipes.
			if (curr_finger.phase==TouchPhase.Moved && touch_x!=0) // player moves finger on screen
			{
				if (touch_x<curr_finger.position.x)
				{ // mission--
					if (curr_finger.position.x-touch_x>10 && current_mission>0) // if player slides on more than 10 px, and we are not on the first mission
					{
						current_mission--;
						touch_x = 0;
					}
				}
				// After a step above, touch_x is 0 and this test fails, so one frame never steps
				// twice.
				if (touch_x>curr_finger.position.x)
				{ // mission++
					if (touch_x-curr_finger.position.x>10 && current_mission<all_mission_image.Length-1) // if player slides on more than 10 px, and we are not on the last mission
					{
						current_mission++;
						touch_x = 0;
					}
				}
			}
		}
		
		start_x = (Screen.width/2)-(mission_image_width/2);
		start_x -= (current_mission*mission_image_width);
		
		// moving manager
		if (drawed_x<start_x)
		{
			// Moves 25.3 px per frame and snaps at the target. A 400 px step takes 16 frames, so
			// the speed follows the frame rate.
			drawed_x += 25.3f;
			if (drawed_x > start_x)
			{  // reset touch_x
				drawed_x = start_x;
				// Re-arms at the finger's current x (the last touch wins) so a held drag can step
				// again.
				foreach (Touch curr_finger in Input.touches)
					touch_x = curr_finger.position.x;
			}
		}
		else if (drawed_x > start_x)
		{
			drawed_x -= 25.3f;
			if (drawed_x < start_x)
			{  // reset touch_x
				drawed_x = start_x;
				foreach (Touch curr_finger in Input.touches)
					touch_x = curr_finger.position.x;
			}
		}
	}
	
	public virtual void OnGUI()  // ui render
	{
		GUI.color = new Color(1, 1, 1, 1); // turn on alpha chanel
		GUI.depth = 1; // !!*coins must be 1 layer bening the menu text*!!
		
		for(i=0; i<all_mission_image.Length; i++)
		{
			var curr_mission_x = drawed_x + (i*mission_image_width);
			
			// mission_image scale (depends on current misson)
			if (i==current_mission)
			{
				// OnGUI runs more than once per frame, so this 0.01 step advances per GUI event.
				// The current image grows to about 1.1 and the rest shrink to about 0.9.
				if (scale[i] < 1.1f)
					scale[i] += 0.01f; // enlarge current mission's scale
			}
			else
			{ // uneqise scale of other missions
				if (scale[i] > 0.9f)
					scale[i] -= 0.01f;
			}
			
			GUIUtility.ScaleAroundPivot (new Vector2(scale[i], scale[i]), new Vector2 (curr_mission_x+(mission_image_width/2), selecter_y+(mission_image_height/2)));
			GUIUtility.RotateAroundPivot (-5, new Vector2 (Screen.width/2, selecter_y));
				GUI.DrawTexture(new Rect(curr_mission_x, selecter_y, all_image_width[i], all_image_height[i]), all_mission_image[i]); // draw mission image
				// With level_clear at "0", every mission past index 0 gets the blocked texture
				// centred on it.
				if (UnityBuiltins.parseFloat(now_clear)<i) // mission is locked
					GUI.DrawTexture(new Rect(curr_mission_x+(mission_image_width/2)-(blocked_width/2), selecter_y+(mission_image_height/2)-(blocked_height/2), blocked_width, blocked_height), blocked);
			// ScaleAroundPivot and RotateAroundPivot change GUI.matrix. Resetting it here stops
			// them compounding into the next image.
			GUI.matrix = Matrix4x4.identity;
		}
		GUIUtility.ScaleAroundPivot (new Vector2(1.6f, 1.6f), new Vector2 (30, Screen.height-100));
		GUI.matrix = Matrix4x4.identity;
	}
	
	// speed up mobile
	public virtual void Main(){
	Application.targetFrameRate = 30;
	}

}
