/*
 * Draws a pause button at the left edge, 10% down the screen, and when it is tapped or Escape is
 * released it stops game time and opens the pause menu. Update does nothing until
 * screen_gui_script reports draw_gui == 1, then fetches gg_script from the gg object once and
 * checks input. Pausing sets pause to 1, broadcasts "pause", spawns the four menu prefabs and
 * stops every AudioSource. pause_back_script and options_back_script set pause back to 0 after
 * they slide off and destroy themselves.
 */
using System;
using UnityEngine;

[Serializable]
public class button_pause_script : MonoBehaviour {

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
	
	public int pause = 0;
	
	private GameObject[] all_obj;
	private GameObject curr_obj;
	public GameObject pause_back;
	public GameObject pause_continue;
	public GameObject pause_exit;
	public GameObject pause_options;
	
	private GameObject my_gg;
	private gg_script my_gg_script;
	
	private int one_gg_load;
	
	private GameObject screen_gui;
	private screen_gui_script screen_gui_script;
	
	void  Start (){
		
		// Screen sizes are ints, so these divide as integers: on 1280x720 the button is 182x120 at
		// (0, 72).
		width = Screen.width /7;
		height = Screen.height /6;
		
		x = 0;
		y = Screen.height*0.1f;
		
		
		// mask	
		mask_width = width + 30;
		// The hit area is 30 pixels larger than the button and the shifts below centre it on the
		// button, giving 212x150 from (-15, 57) in that example.
		mask_height = height + 30;
		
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
		
		
		screen_gui = GameObject.Find("screen_gui");
		screen_gui_script =  screen_gui.GetComponent<screen_gui_script>();
		
	}
	
	void  Update (){
		
		if(screen_gui_script.draw_gui == 1) {
			
			// The gg lookup runs only once, and OnGUI waits for the same flag because it reads
			// my_gg_script.
			if(one_gg_load == 0) {
				one_gg_load = 1;
				my_gg = GameObject.Find("gg");
				my_gg_script =  my_gg.GetComponent<gg_script>();
			}
			
			
			for(var i = 0; i < Input.touchCount; i++) {
				touch_x = Input.GetTouch(i).position.x;
				// Touch y counts up from the bottom and GUI y counts down from the top, so it is
				// flipped before the hit test.
				touch_y = Screen.height - Input.GetTouch(i).position.y;
				
				if(touch_x > mask_x && touch_x < mask_x+mask_width) {
				if(touch_y > mask_y && touch_y < mask_y+mask_height) {
				// Setting pause to 1 below stops a second touch in the same frame from spawning
				// the menu again.
				if(Input.GetTouch(i).phase == TouchPhase.Began && pause == 0 && my_gg_script.dead == 0) {
					
					
					pause = 1;
					
					// The menu scripts here move in fixed per-frame steps rather than by
					// Time.deltaTime, so they keep animating while time is stopped.
					Time.timeScale = 0;
					
					all_obj = (GameObject[])UnityEngine.Object.FindObjectsOfType(typeof(GameObject));
					
					foreach(GameObject obj in all_obj) {
						// pause_controller is skipped, and objects with no pause receiver are
						// passed over without an error.
						if(obj.name != "pause_controller")
						obj.SendMessage("pause", SendMessageOptions.DontRequireReceiver);
					}
					
					Instantiate(pause_continue, transform.position, transform.rotation);
					Instantiate(pause_exit, transform.position, transform.rotation);
					Instantiate(pause_options, transform.position, transform.rotation);
					Instantiate(pause_back, transform.position, transform.rotation);
					
					
					
					
					
					
					AudioSource[] all_audio = (AudioSource[])UnityEngine.Object.FindObjectsOfType(typeof(AudioSource));
					foreach(AudioSource source in all_audio) {
						source.Stop();
					}
					
				}
				}}
			}
			
			
			
			
			if(Input.GetKeyUp("escape") && pause == 0 && my_gg_script.dead == 0) {
				pause = 1;
					
				Time.timeScale = 0;
					
				all_obj = (GameObject[])UnityEngine.Object.FindObjectsOfType(typeof(GameObject));
					
				foreach(GameObject obj in all_obj) {
					if(obj.name != "pause_controller")
						obj.SendMessage("pause", SendMessageOptions.DontRequireReceiver);
				}
					
				Instantiate(pause_continue, transform.position, transform.rotation);
				Instantiate(pause_exit, transform.position, transform.rotation);
				Instantiate(pause_options, transform.position, transform.rotation);
				Instantiate(pause_back, transform.position, transform.rotation);
					
					
					
					
					
					
				AudioSource[] all_audio1 = (AudioSource[])UnityEngine.Object.FindObjectsOfType(typeof(AudioSource));
				foreach(AudioSource source in all_audio1) {
					source.Stop();
				}
					
			}
		}
	}
	
	void OnGUI() {
		if(one_gg_load == 1)
		if(pause == 0 && my_gg_script.dead == 0 && screen_gui_script.draw_gui == 1)
		GUI.DrawTexture(new Rect(x, y, width, height), button_image);
	}
}
