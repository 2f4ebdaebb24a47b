/*
 * The resume button of the options screen: tapping it closes the options screen and starts time
 * again. It slides up into the bottom-right corner from a third of a screen below. A tap counts
 * only once pause_back(Clone) no longer exists, which is after options_back_script has pushed the
 * pause menu away. It then sets end = 1 on the backdrop, both toggles, the slider and itself,
 * restores Time.timeScale to 1 and broadcasts "play" to every object except pause_controller.
 */
using System;
using UnityEngine;

[Serializable]
public class options_play_script : MonoBehaviour {

	public Texture2D button_image;
	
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

	void  Start (){
	
		width = Screen.width /2.9f;
		height = Screen.height /4.5f;
		
		// On 1280x720 the button is about 441x160, resting at about (728, 520) and starting at y
		// 760.
		x = Screen.width - width - width/4;
		y = Screen.height - height - height/4;
		
		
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
				if(Input.GetTouch(i).phase == TouchPhase.Began && GameObject.Find("pause_back(Clone)") == null) {
					
					// All five clones must exist at this point, because GetComponent on a null
					// result from Find would throw.
					GameObject my_back = GameObject.Find("options_back(Clone)");
					my_back.GetComponent<options_back_script>().end = 1;
					
					GameObject my_sound = GameObject.Find("options_sound(Clone)");
					my_sound.GetComponent<options_sound_script>().end = 1;
					
					GameObject my_music = GameObject.Find("options_music(Clone)");
					my_music.GetComponent<options_music_script>().end = 1;
					
					GameObject my_play = GameObject.Find("options_play(Clone)");
					my_play.GetComponent<options_play_script>().end = 1;
					
					GameObject my_slider = GameObject.Find("sens_slider(Clone)");
					my_slider.GetComponent<sens_slider_script>().end = 1;
					
					
					// Time restarts in the same tap that closes the screen, but the pause button
					// becomes usable again only when options_back_script finishes sliding away.
					Time.timeScale = 1;
					GameObject[] all_obj = (GameObject[])UnityEngine.Object.FindObjectsOfType(typeof(GameObject));
					
					foreach(GameObject obj in all_obj) {
						if(obj.name != "pause_controller")
						obj.SendMessage("play", SendMessageOptions.DontRequireReceiver);
					}
					
				}
				}}
			}
			if(y > Screen.height - height - height/4) {
				y -= speed;
				if(y < Screen.height - height - height/4) y = Screen.height - height - height/4;
			}
		}
		} else {
			y += 20;
			if(y > Screen.height) Destroy(gameObject);
		}
	}
	
	void OnGUI() {
		GUI.DrawTexture(new Rect(x, y, width, height), button_image);	
	}
}
