/*
 * Draws a start button near the bottom centre and enlarges it while the pointer is over it. On
 * release inside the button, it starts a new game in the mode chosen on the border object. Update
 * reads curr_select from game_mode_border_script and sets the scale that OnGUI applies. Starting a
 * game resets the saved progress keys in PlayerPrefs, fills missing settings with defaults and
 * loads menu_mission.
 */
using UnityEngine;
using UnityScript.Lang;

public class game_start_script : MonoBehaviour 
{
	public Texture2D test_image;
	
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

	
	/// <summary>
	/// Update sets this to 1.1 while the pointer is over the button and back to 1 otherwise.
	/// </summary>
	private float scale = 1;
	
	public virtual void Start()
	{
		// Screen.width/5 is integer division. On 1280x720 the button is 256 by 80, x = 640 - 128 =
		// 512 and y = 720 - 96 = 624, leaving a gap of a fifth of its height below it.
		width = Screen.width/5;
		height = (Screen.height/9);
		
		x = (Screen.width/2)-(width/2);
		y = Screen.height-(height*1.2f);
		
		mask_width = width;
		mask_height = height; // button mask height		
		
		mask_x = x;
		mask_y = y;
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
		// Input.mousePosition counts y up from the bottom, while GUI rects count down from the
		// top, so y is flipped before the hit test.
		var finger_position_y = Screen.height-Input.mousePosition.y;

		// Strict comparisons leave the exact edge pixels outside the button.
		if (finger_position_y > y && finger_position_y < (y+height) && finger_position_x > x && finger_position_x < (x+width)) // finger is in button rect
		{
			scale = 1.1f;
			
			if (Input.GetMouseButtonUp(0))
			{	
				game_mode_border_script border_obj = GameObject.Find("game_mode_border").GetComponent("game_mode_border_script") as game_mode_border_script;
				
				// Mode 3 starts only once game_completed holds a non-empty value. Otherwise the
				// click does nothing and the button stays enlarged while hovered.
				if (border_obj.curr_select != "3")
				{
					if (UnityBuiltins.parseFloat(PlayerPrefs.GetString("sound_enabled"))==1)
						AudioSource.PlayClipAtPoint(Resources.Load("fx1") as AudioClip, transform.position);
					
					scale = 1;
					
					// Saves the mode string taken from the border object, as last set by a mode
					// button.
					PlayerPrefs.SetString("game_mode", border_obj.curr_select);
					
					// Overwrites the counters and the upgrade and money keys with "0" or empty
					// strings, so nothing from an earlier run carries over.
					PlayerPrefs.SetString("bomb_count", "0");
					PlayerPrefs.SetString("bomb_usual", "");
					PlayerPrefs.SetString("last_completed", "0");
					PlayerPrefs.SetString("level_clear", "");
					
					PlayerPrefs.SetString("weapon_level", "");
					PlayerPrefs.SetString("rocket_level", "");
					PlayerPrefs.SetString("life_level", "");
					PlayerPrefs.SetString("reload_level", "");
					PlayerPrefs.SetString("bomb_level", "");
					
					PlayerPrefs.SetString("money", "");
					
					// Defaults are written only when a key is empty, so settings already saved are
					// kept.
					if (PlayerPrefs.GetString("music_enabled") == "")
						PlayerPrefs.SetString("music_enabled", "1");
					if (PlayerPrefs.GetString("sound_enabled") == "")
						PlayerPrefs.SetString("sound_enabled", "1");
						
					if (PlayerPrefs.GetString("sens_value") == "")
						PlayerPrefs.SetString("sens_value", "0.6");
					
					Application.LoadLevel("menu_mission");
				}
				else
				{
					if (PlayerPrefs.GetString("game_completed")!="")
					{
						if (UnityBuiltins.parseFloat(PlayerPrefs.GetString("sound_enabled"))==1)
							AudioSource.PlayClipAtPoint(Resources.Load("fx1") as AudioClip, transform.position);
					
						scale = 1;
						
						PlayerPrefs.SetString("game_mode", border_obj.curr_select);
						
						PlayerPrefs.SetString("bomb_count", "0");
						PlayerPrefs.SetString("bomb_usual", "");
						PlayerPrefs.SetString("last_completed", "0");
						PlayerPrefs.SetString("level_clear", "");
						
						
						PlayerPrefs.SetString("weapon_level", "");
						PlayerPrefs.SetString("rocket_level", "");
						PlayerPrefs.SetString("life_level", "");
						PlayerPrefs.SetString("reload_level", "");
						PlayerPrefs.SetString("bomb_level", "");
						
						PlayerPrefs.SetString("money", "");
						
						if (PlayerPrefs.GetString("music_enabled") == "")
							PlayerPrefs.SetString("music_enabled", "1");
						if (PlayerPrefs.GetString("sound_enabled") == "")
							PlayerPrefs.SetString("sound_enabled", "1");
							
						if (PlayerPrefs.GetString("sens_value") == "")
							PlayerPrefs.SetString("sens_value", "0.6");
						
						Application.LoadLevel("menu_mission");
					}
				}
			}
		}
		else
			scale = 1;
	}
	
	public virtual void OnGUI()
	{		
		// This scale matrix stays on GUI.matrix for the DrawTexture below, enlarging the button
		// about its centre when scale is 1.1.
		GUIUtility.ScaleAroundPivot (new Vector2(scale, scale), new Vector2 (x+(width/2), y+(height/2)));
			GUI.DrawTexture(new Rect(x, y, width, height), test_image); // game_start
	}
	
	public virtual void Main(){

	}
}
