/*
 * Full-screen backdrop of the pause menu that also drives the slide-in of the pause-menu buttons.
 * The constructor sizes it to the screen, and Start places it half a screen to the right. While
 * end is 0 and active2 is 1, each frame moves the backdrop and the options, continue and exit
 * clones left 15 pixels until each reaches its resting x. options_back_script sets active2 = 0 to
 * take over. When end is nonzero it moves right 15 pixels per frame and, past the edge, destroys
 * itself and clears the pause button's pause flag.
 */
using System;
using UnityEngine;

[Serializable]
public class pause_back_script : MonoBehaviour {

	public Texture2D back;
	
	private float width,height;
	public float x,y;
	
	public int active2 = 1;
	
	public int end = 0;
	
	
	public pause_back_script() {
		
		width = Screen.width;
		height = Screen.height;
		
		x = Screen.width;
		
		active2 = 1;
	}
	
	void  Start (){
		
		x = Screen.width/2;
		
	}
	
	void  Update (){
		
		
		
		if(end==0) {
		if(active2 == 1) {
			int speed = 15;
			
			GameObject my_back = GameObject.Find("pause_back(Clone)");
			pause_back_script my_back_script = my_back.GetComponent<pause_back_script>();
			
			if(my_back_script.x > 0) {
				my_back_script.x -= speed;
				if(my_back_script.x < 0) my_back_script.x = 0;
			}
			
			
			
			
			
			GameObject my_options = GameObject.Find("pause_options(Clone)");
			pause_options_script my_options_script = my_options.GetComponent<pause_options_script>();
			
			// Options and continue rest one fifth of their width from the right edge, and exit
			// rests one third: for a 200-pixel button on a 1280 screen that gives x = 1040 versus
			// about 1013.
			if(my_options_script.x > Screen.width - my_options_script.width - my_options_script.width/5) {
				my_options_script.x -= speed;
				if(my_options_script.x < Screen.width - my_options_script.width - my_options_script.width/5) my_options_script.x = Screen.width - my_options_script.width - my_options_script.width/5;
			}
			
			
			
			
			GameObject my_continue = GameObject.Find("pause_continue(Clone)");
			pause_continue_script my_continue_script = my_continue.GetComponent<pause_continue_script>();
			
			if(my_continue_script.x > Screen.width - my_continue_script.width - my_continue_script.width/5) {
				my_continue_script.x -= speed;
				if(my_continue_script.x < Screen.width - my_continue_script.width - my_continue_script.width/5) my_continue_script.x = Screen.width - my_continue_script.width - my_continue_script.width/5;
			}
			
			
			
			GameObject my_exit = GameObject.Find("pause_exit(Clone)");
			pause_exit_script my_exit_script = my_exit.GetComponent<pause_exit_script>();
			
			if(my_exit_script.x > Screen.width - my_exit_script.width - my_exit_script.width/3) {
				my_exit_script.x -= speed;
				if(my_exit_script.x < Screen.width - my_exit_script.width - my_exit_script.width/3) my_exit_script.x = Screen.width - my_exit_script.width - my_exit_script.width/3;
			}
		}
		} else {
			x += 15;
			if(x > Screen.width) {
				Destroy(gameObject);
				GameObject my_pause_button = GameObject.Find("button_pause");
				my_pause_button.GetComponent<button_pause_script>().pause = 0;
			}
		}
	}
	
	void OnGUI() {
		GUI.DrawTexture(new Rect(x, y, width, height), back);
	}
}
