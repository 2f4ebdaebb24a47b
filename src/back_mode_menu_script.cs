using UnityEngine;
using UnityScript.Lang;

public class back_mode_menu_script : MonoBehaviour 
{
	
	public Texture2D button_image;
	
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

	public virtual void Start()
	{
		// set up some values
		width = (Screen.width/3.5f);
		// Screen.height is an int, so this divides as integers: 800 high gives 88, while width
		// stays fractional.
		height = (Screen.height/9);
		
		x = 0;
		// Pins the button to the bottom-left, its top 1.2 heights above the bottom edge: 800 -
		// 105.6 = 694.4.
		y = Screen.height-(height*1.2f);
		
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
		// mouse control (PC)
		var finger_position_x = Input.mousePosition.x;
		// Input counts y up from the bottom, but GUI rects count down from the top, so flip it.
		var finger_position_y = Screen.height-Input.mousePosition.y;

		// Strict bounds, so a release exactly on an edge misses; only mouse-up inside the rect
		// counts.
		if (finger_position_y > y) // finger_y is below the button top
		if (finger_position_y < (y+height)) // finger_y is above the button bottom
		if (finger_position_x > x) // finger_x is right of the button left edge
		if (finger_position_x < (x+width)) // finger_x is in button rect
		if (Input.GetMouseButtonUp(0))
		{		
			// The sound setting is stored as a string; only a value that parses to 1 plays the
			// click.
			if (UnityBuiltins.parseFloat(PlayerPrefs.GetString("sound_enabled"))==1)
				AudioSource.PlayClipAtPoint(Resources.Load("fx1") as AudioClip, transform.position);
		
			Application.LoadLevel("menu_base");
		}	
		
		// Escape leaves to the same scene wherever the pointer is, without the click sound.
		if (Input.GetKeyUp("escape"))
			Application.LoadLevel("menu_base");
	}
	
	public virtual void OnGUI()
	{
			GUI.DrawTexture(new Rect(x, y, width, height), button_image);
	}
	
	public virtual void Main(){

	}
}
