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
			
			GameObject g1 = GameObject.Find("pause_back(Clone)");
			pause_back_script s1 = g1.GetComponent<pause_back_script>() as pause_back_script;
			
			if(s1.x > 0) {
				s1.x -= speed;
				if(s1.x < 0) s1.x = 0;
			}
			
			
			
			
			
			GameObject g2 = GameObject.Find("pause_options(Clone)");
			pause_options_script s2 = g2.GetComponent<pause_options_script>() as pause_options_script;
			
			if(s2.x > Screen.width - s2.width - s2.width/5) {
				s2.x -= speed;
				if(s2.x < Screen.width - s2.width - s2.width/5) s2.x = Screen.width - s2.width - s2.width/5;
			}
			
			
			
			
			GameObject g3 = GameObject.Find("pause_continue(Clone)");
			pause_continue_script s3 = g3.GetComponent<pause_continue_script>() as pause_continue_script;
			
			if(s3.x > Screen.width - s3.width - s3.width/5) {
				s3.x -= speed;
				if(s3.x < Screen.width - s3.width - s3.width/5) s3.x = Screen.width - s3.width - s3.width/5;
			}
			
			
			
			GameObject g4 = GameObject.Find("pause_exit(Clone)");
			pause_exit_script s4 = g4.GetComponent<pause_exit_script>() as pause_exit_script;
			
			if(s4.x > Screen.width - s3.width - s3.width/3) {
				s4.x -= speed;
				if(s4.x < Screen.width - s4.width - s4.width/3) s4.x = Screen.width - s4.width - s4.width/3;
			}
		}
		} else {
			x += 15;
			if(x > Screen.width) {
				Destroy(gameObject);
				GameObject g2 = GameObject.Find("button_pause");
				g2.GetComponent<button_pause_script>().pause = 0;
			}
		}
	}
	
	void OnGUI() {
		GUI.DrawTexture(new Rect(x, y, width, height), back);
	}
}
