/*
 * Provides the pause menu's exit button. A touch that ends inside its area, or releasing Escape,
 * resets Time.timeScale to 1 and loads the "menu_mission" scene. Once end is set, the button
 * slides right by 15 pixels per frame and destroys itself when off-screen.
 */
using UnityEngine;

public class pause_exit_script : MonoBehaviour {
	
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
	
	public virtual void Start (){
		
		width = Screen.width/3.5F;
		height = Screen.height/5.5F;
		
		// The button is inset from the right by a third of its width and placed 3.5 button heights
		// from the top. That puts it below the options button.
		x = Screen.width - width - width/3;
		y = height*3.5F;
		
		mask_width = width;
		mask_height = height;
		mask_x = x;
		mask_y = y;
		
		if(mask_width != width){
			float w_offset = mask_width - width;
			mask_x = mask_x - w_offset/2; 
		}
		
		if(mask_height != height){
			float h_offset = mask_height - height;
			mask_y = mask_y - h_offset/2; 
		}
		
		// The drawing starts a third of a screen further right, while the hit area keeps the
		// position above.
		x = x + Screen.width/3;
		
	}
	public virtual void Update (){
		if(end == 0){
			if(active2 == 1){
				
				int i = 0;
				while (i < Input.touchCount) {
					
					touch_x = Input.GetTouch(i).position.x;
					touch_y = Screen.height - Input.GetTouch(i).position.y;
								
					if(!(touch_x<=mask_x || touch_x>=mask_x+mask_width || touch_y<=mask_y || touch_y>=mask_y+mask_height)){
						// Unlike the other pause buttons, this one acts when the touch is lifted,
						// not when it begins.
						if(Input.GetTouch(i).phase == TouchPhase.Ended){
							// timeScale carries across scene loads, so it is restored before
							// leaving the paused game.
							Time.timeScale = 1;
							Application.LoadLevel("menu_mission");
						}
					}	
					
					i++;
				}
				
				if(Input.GetKeyUp("escape")){
					Time.timeScale = 1;
					Application.LoadLevel("menu_mission");
				}
				
			}//active2
		}//end
		else{
			x = x + 15;
			if(x>Screen.width){
				Object.Destroy(gameObject);
			}
		}
	}
	
	public virtual void OnGUI (){
		GUI.DrawTexture(new Rect(x,y,width,height) , button_image);
	}
}
