/*
 * Full-screen options backdrop that slides up over the pause menu and later slides away. While end
 * is 0 it sets active2 = 0 on each pause-menu clone, which stops pause_back_script from moving
 * them. It then pushes each clone right 15 pixels per frame and destroys it past the right edge.
 * After options_play_script sets end = 1, the backdrop drops 20 pixels per frame and, once
 * off-screen, destroys itself and resets the pause button's pause to 0.
 */
using UnityEngine;
using System;

[Serializable]
public class options_back_script : MonoBehaviour {

	public Texture2D back;
	private float width,height,x,y;
	
	public int end = 0;
	
	
	public options_back_script() {
		
		width = Screen.width;
		height = Screen.height;
		
		// Starts 60% of the way down; because height equals Screen.height, the resting y is 0,
		// reached in steps of 30.
		y = Screen.height - height*0.4f;
	}
	
	void  Start (){
	
	}
	
	
	void Update (){
	
		
		
		int speed = 15;
		
		if(end == 0) {
			GameObject my_back = GameObject.Find("pause_back(Clone)");
			if(my_back!=null) {
				my_back.GetComponent<pause_back_script>().active2 = 0;
				if(my_back.GetComponent<pause_back_script>().x < Screen.width) {
					my_back.GetComponent<pause_back_script>().x += speed;
				} else {
					Destroy(my_back);
				}
			}
			
			GameObject my_options = GameObject.Find("pause_options(Clone)");
			if(my_options!=null) {
				my_options.GetComponent<pause_options_script>().active2 = 0;
				if(my_options.GetComponent<pause_options_script>().x < Screen.width) {
					my_options.GetComponent<pause_options_script>().x += speed;
				} else {
					Destroy(my_options);
				}
			}
			
			GameObject my_continue = GameObject.Find("pause_continue(Clone)");
			if(my_continue!=null) {
				my_continue.GetComponent<pause_continue_script>().active2 = 0;
				if(my_continue.GetComponent<pause_continue_script>().x < Screen.width) {
					my_continue.GetComponent<pause_continue_script>().x += speed;
				} else {
					Destroy(my_continue);
				}
			}
			
			GameObject my_exit = GameObject.Find("pause_exit(Clone)");
			if(my_exit!=null) {
				my_exit.GetComponent<pause_exit_script>().active2 = 0;
				if(my_exit.GetComponent<pause_exit_script>().x < Screen.width) {
					my_exit.GetComponent<pause_exit_script>().x += speed;
				} else {
					Destroy(my_exit);
				}
			}
			
			
			if(y > Screen.height-height) {
				y -= speed*2;
				if(y < Screen.height-height) y = 0;
			}
		} else {
			y += 20;
			if(y > Screen.height) {
				Destroy(gameObject);
				GameObject my_pause_button = GameObject.Find("button_pause");
				// Clearing pause lets the pause button draw and respond again.
				my_pause_button.GetComponent<button_pause_script>().pause = 0;
			}
		}
	}
	
	void OnGUI() {
		GUI.DrawTexture(new Rect(x, y, width, height), back);
	}
}
