/*
 * A sensitivity slider on the options screen whose handle is dragged between min_x and max_x, and
 * it passes the result to joy_script.slide_value every frame. Start restores the handle from the
 * saved "sens_value" fraction, and OnDestroy writes the current value back. Update takes touch
 * drags, and mouse drags in the Windows editor. It also slides the handle up 12 pixels per frame
 * to its resting height and converts x to a value from 0 to 1. Once options_play_script sets end =
 * 1, the slider falls 20 pixels per frame and destroys itself.
 */
using System;
using UnityScript.Lang;
using UnityEngine;

[Serializable]
public class sens_slider_script : MonoBehaviour {

	public Texture2D slider_image;
	
	[HideInInspector]
	public float touch_x;
	[HideInInspector]
	public float touch_y;
	
	[HideInInspector]
	public float width;
	[HideInInspector]
	public float height;
	
	[HideInInspector]
	public float mask_width;
	[HideInInspector]
	public float mask_height;
	
	[HideInInspector]
	public float x;
	[HideInInspector]
	public float min_x;
	[HideInInspector]
	public float max_x;
	[HideInInspector]
	public float y;
	
	[HideInInspector]
	public float mask_x;
	[HideInInspector]
	public float mask_y;
	
	public int active2 = 1;
	public int end = 0;
	
	public float value;
	
	private int me_enabled;
	
	void  Start (){
		
		width = Screen.width /6.5f;
		height = Screen.height /10;
		
		// On 1280x720 the handle is about 197x72, min_x is 148 and max_x is 936.
		min_x = Mathf.Ceil(width-width/4);
		max_x = Mathf.Ceil(Screen.width - (width*2-width/4));
		
		x = Mathf.Ceil(min_x + (max_x-min_x)/2);
		y = (height*5.37f);
		
		
		// mask	
		mask_width = width;
		mask_height = height;
		
		mask_x = x;
		mask_y = y;
		
		if(mask_width != width) {
			float ost_width = mask_width - width;
			mask_x -= ost_width/2;
		}
		
		if(mask_height != height) {
			float ost_height = mask_height - height;
			mask_y -= ost_height/2; 
		}
		y += Screen.height/3;
		
		// The saved fraction overrides the centred x above; a value of 0.5 gives 148 + 788 * 0.5 =
		// 542.
		x = min_x + (max_x-min_x) * UnityBuiltins.parseFloat(PlayerPrefs.GetString("sens_value"));
	}
	
	void  Update (){
		
		int speed = 12;
		
		if(end==0) {
			
			
			for(var i = 0; i < Input.touchCount; i++) {
				touch_x = Input.GetTouch(i).position.x;
				touch_y = Screen.height - Input.GetTouch(i).position.y;
				
				if(touch_x > min_x && touch_x < max_x+width) {
				if(touch_y > mask_y && touch_y < mask_y+mask_height) {
				if(Input.GetTouch(i).phase == TouchPhase.Moved) {
					
					// Centres the handle under the finger, then clamps it to the track.
					x = touch_x - width/2;
					if(x < min_x) x = min_x;
					if(x > max_x) x = max_x;
					
				}
				}}
			}
			
			if(Application.platform == RuntimePlatform.WindowsEditor)
			if(Input.mousePosition.x > min_x && Input.mousePosition.x < max_x+width) {
			if(Screen.height - Input.mousePosition.y > y && Screen.height - Input.mousePosition.y < y+height) {
			if(Input.GetMouseButton(0)) {
			
				x = Input.mousePosition.x - width/2;
				if(x < min_x) x = min_x;
				if(x > max_x) x = max_x;
			}
			}}
			
			
			if(y > (height*5.37f)) {
				y -= speed;
				if(y < (height*5.37f)) y = (height*5.37f);
			}
			
			// "#.##" rounds to two decimals and formats 0 as an empty string, which the next check
			// turns into "0"; x = 542 gives 0.5.
			string val = ((x-min_x)/(max_x-min_x)).ToString("#.##");
			
			if(val == String.Empty) 
				val = "0";
			
			value = UnityBuiltins.parseFloat(val);
			
			
			joy_script my_joy_script = GameObject.Find("joy").GetComponent<joy_script>();
			my_joy_script.slide_value = value;
		} else {
			y += 20;
			if(y > Screen.height) Destroy(gameObject);
		}
	}
	
	void OnGUI() {
		GUI.DrawTexture(new Rect(x, y, width, height), slider_image);
	}
	
	void OnDestroy()
	{
		PlayerPrefs.SetString("sens_value", ""+value);
	}
}
