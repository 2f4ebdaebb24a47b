/*
 * A music on/off toggle on the options screen that slides up into place and slides away when end
 * is set. Start reads the saved "music_enabled" preference into me_enabled, which also picks the
 * texture in OnGUI. A tap flips me_enabled, copies it to gg_script.music_enabled and saves it.
 * Turning music on plays mus_on, and turning it off stops every AudioSource in the scene.
 * options_play_script sets end = 1 to make the button drop 20 pixels per frame and destroy itself
 * below the screen.
 */
using System;
using UnityScript.Lang;
using UnityEngine;

[Serializable]
public class options_music_script : MonoBehaviour {

	public Texture2D button_image_on;
	public Texture2D button_image_off;
	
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
	public float y;
	
	[HideInInspector]
	public float mask_x;
	[HideInInspector]
	public float mask_y;

	public int active2 = 1;
	public int end = 0;
	private int me_enabled;
	
	private GameObject my_gg;
	private gg_script my_gg_script;
	
	private GameObject my_gg_creater;
	private gg_creater_script my_gg_creater_script;
	
	public AudioClip mus_on;
	

	void  Start (){
		
		width = Screen.width /4.5f;
		height = Screen.height /7;
		
		x = width + width/3;
		y = Screen.height - height - height/2.3f;
		
		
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
		// The hit area was taken at the resting position before this shift, so taps are tested
		// against the final spot even while the button is still sliding up.
		y += Screen.height/3;
		
		// The setting is stored as a string and parsed back to an int, the 0 or 1 that the toggle
		// below writes.
		me_enabled = (int)(UnityBuiltins.parseFloat(PlayerPrefs.GetString("music_enabled")));
		
		my_gg = GameObject.Find("gg");
		my_gg_script =  my_gg.GetComponent<gg_script>();
		
		my_gg_creater = GameObject.Find("1gg_creater");
		my_gg_creater_script = my_gg_creater.GetComponent<gg_creater_script>();
			
	}
	
	void  Update (){
		
		int speed = 15;
		
		if(end==0){
		if(active2==1) {
			
			
			for(var i = 0; i < Input.touchCount; i++) {
				touch_x = Input.GetTouch(i).position.x;
				touch_y = Screen.height - Input.GetTouch(i).position.y;
				
				if(touch_x > mask_x && touch_x < mask_x+mask_width) {
				if(touch_y > mask_y && touch_y < mask_y+mask_height) {
				if(Input.GetTouch(i).phase == TouchPhase.Began) {
					
					
					if(me_enabled == 0) {
						me_enabled = 1;	
						my_gg_script.music_enabled = 1;
						PlayerPrefs.SetString("music_enabled", ""+me_enabled);
						AudioSource.PlayClipAtPoint(mus_on, transform.position);
						
					} else {
						me_enabled = 0;
						my_gg_script.music_enabled = 0;
						PlayerPrefs.SetString("music_enabled", ""+me_enabled);
						
						
						AudioSource[] all_audio = (AudioSource[])UnityEngine.Object.FindObjectsOfType(typeof(AudioSource));
						foreach(AudioSource source in all_audio) {
							source.Stop();
						}
					}
					
				}
				}}
			}
			// Rises 15 pixels per frame and snaps to the resting y instead of overshooting it.
			if(y > Screen.height - height - height/2.3f) {
				y -= speed;
				if(y < Screen.height - height - height/2.3f) y = Screen.height - height - height/2.3f;
			}
		}
		} else {
			y += 20;
			if(y > Screen.height) Destroy(gameObject);
		}
	}
	
	void OnGUI() {
		if(me_enabled == 1) {
			GUI.DrawTexture(new Rect(x, y, width, height), button_image_on);	
		} else {
			GUI.DrawTexture(new Rect(x, y, width, height), button_image_off);
		}
	}
}
