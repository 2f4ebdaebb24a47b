using UnityEngine;
using UnityScript.Lang;

public class game_mode1_script : MonoBehaviour 
{
	
	public Texture2D test_image;
	public AudioClip sound;
	
	// control handle (phone)
	[HideInInspector]
	public float touch_x; // what x did user touch with his finger
	[HideInInspector]
	public float touch_y; // what y did user touch with his finger
	// control handle (phone)
	[HideInInspector]
	public float width; // button width
	[HideInInspector]
	public float height; // button height
	[HideInInspector]
	public float mask_width; // button mask width
	[HideInInspector]
	public float mask_height; // button mask height
	[HideInInspector]
	public float x; // image x position
	[HideInInspector]
	public float y; // image y position
	[HideInInspector]
	public float mask_x; // image x position mask
	[HideInInspector]
	public float mask_y; // image y position mask

	
	private float scale = 1;
	
	public virtual void Start()
	{
		// 95% of the width, centred below: 800 wide gives width 760 and x 20.
		width = Screen.width*0.95f;
		height = (Screen.height/8);
		
		x = (Screen.width-width)/2;
		// Row two of seven plus a 3% gap; int division first, so 700 high gives 200 + 21 = 221.
		// game_mode_border_script starts at this same y.
		y = (Screen.height/7) * 2 + Screen.height*0.03f;
		
		mask_width = width;
		mask_height = height; // button mask height		
		
		mask_x = x;
		mask_y = y;
		// The mask starts equal to the button, so no offset applies; a larger mask is shifted by
		// half the growth to stay centered.
		if (mask_width != width) // button is scaled
		{
			var mask_for_width = mask_width-width;
			mask_x -= mask_for_width/2;
		}
		if (mask_height != height) // button is scaled
		{
			var mask_for_height = mask_height-height;
			mask_y -= mask_for_height/2;
		}
	}
	
	public virtual void Update()
	{
		var finger_position_x = Input.mousePosition.x;
		// Input counts y up from the bottom, but GUI rects count down from the top, so flip it.
		var finger_position_y = Screen.height-Input.mousePosition.y;

		if (finger_position_y > y) // finger_y is below the button top
		if (finger_position_y < (y+height)) // finger_y is above the button bottom
		if (finger_position_x > x) // finger_x is right of the button left edge
		if (finger_position_x < (x+width)) // finger_x is in button rect
		if (Input.GetMouseButtonUp(0))
		{
			if (UnityBuiltins.parseFloat(PlayerPrefs.GetString("sound_enabled"))==1)
				AudioSource.PlayClipAtPoint(sound, transform.position);
		
			// Needs a scene object named game_mode_border carrying game_mode_border_script; Find
			// returns null otherwise.
			game_mode_border_script border_obj = GameObject.Find("game_mode_border").GetComponent("game_mode_border_script") as game_mode_border_script;
			// Moves the highlight onto this button and records "1" as the chosen mode.
			border_obj.my_y = y;
			border_obj.curr_select = "1";
		}
	}
	

	
	public virtual void OnGUI()
	{		
		// scale is only ever 1, so drawing is unchanged; the pivot is the button centre.
		GUIUtility.ScaleAroundPivot (new Vector2(scale, scale), new Vector2 (x+(width/2), y+(height/2)));
			GUI.DrawTexture(new Rect(x, y, width, height), test_image); // game_start
	}
	
	public virtual void Main(){

	}
}
