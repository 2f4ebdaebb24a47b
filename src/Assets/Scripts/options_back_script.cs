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
		
		y = Screen.height - height*0.4f;
	}
	
	void  Start (){
	
	}
	
	
	void Update (){
	
		
		
		int speed = 15;
		
		if(end == 0) {
			GameObject g1 = GameObject.Find("pause_back(Clone)");
			if(g1!=null) {
				g1.GetComponent<pause_back_script>().active2 = 0;
				if(g1.GetComponent<pause_back_script>().x < Screen.width) {
					g1.GetComponent<pause_back_script>().x += speed;
				} else {
					Destroy(g1);
				}
			}
			
			GameObject g2 = GameObject.Find("pause_options(Clone)");
			if(g2!=null) {
				g2.GetComponent<pause_options_script>().active2 = 0;
				if(g2.GetComponent<pause_options_script>().x < Screen.width) {
					g2.GetComponent<pause_options_script>().x += speed;
				} else {
					Destroy(g2);
				}
			}
			
			GameObject g3 = GameObject.Find("pause_continue(Clone)");
			if(g3!=null) {
				g3.GetComponent<pause_continue_script>().active2 = 0;
				if(g3.GetComponent<pause_continue_script>().x < Screen.width) {
					g3.GetComponent<pause_continue_script>().x += speed;
				} else {
					Destroy(g3);
				}
			}
			
			GameObject g4 = GameObject.Find("pause_exit(Clone)");
			if(g4!=null) {
				g4.GetComponent<pause_exit_script>().active2 = 0;
				if(g4.GetComponent<pause_exit_script>().x < Screen.width) {
					g4.GetComponent<pause_exit_script>().x += speed;
				} else {
					Destroy(g4);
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
				GameObject g2 = GameObject.Find("button_pause");
				g2.GetComponent<button_pause_script>().pause = 0;
			}
		}
	}
	
	void OnGUI() {
		GUI.DrawTexture(new Rect(x, y, width, height), back);
	}
}
