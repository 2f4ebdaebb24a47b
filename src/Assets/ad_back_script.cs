/*
 * Shows a back button over the interstitial screen and loads the menu_mission scene when a touch
 * ends inside an enlarged hit area around the button, or when the escape key is released. Start
 * sizes the button and its hit area once from the screen size, and Update tests every touch
 * against that area each frame.
 */
using UnityEngine;
/// <summary>
/// admob ad interstitial back button script
/// for game SHOOT'n'SCROLL 3D
/// </summary>
public class ad_back_script : MonoBehaviour {
	public Texture2D button_image;
	[HideInInspector] public float touch_x;
	[HideInInspector] public float touch_y;
	[HideInInspector] public float width;
	[HideInInspector] public float height;
	[HideInInspector] public float mask_width;
	[HideInInspector] public float mask_height;
	
	[HideInInspector] public float x;
	[HideInInspector] public float y;
	[HideInInspector] public float mask_x;
	[HideInInspector] public float mask_y;	
	
	// Use this for initialization
	void  Start (){
		// The button is inset from the bottom-right corner by 0.3 of its own size. On a 1080-wide
		// screen, width is about 196.4 and x is about 824.7.
		width = Screen.width / 5.5f;
		height = Screen.height / 9;
		x = Screen.width - width * 1.3f;
		y = Screen.height - height * 1.3f;
		// The hit area is 100 pixels larger in each direction and centred on the button, so mask_x
		// ends up 50 pixels left of x.
		mask_width = width + 100;
		mask_height = height + 100;
		mask_x = x;
		mask_y = y;
		if(mask_width != width){
			float temp_w = mask_width - width;
			mask_x -= temp_w / 2;
		}
		if(mask_height != height){
			float temp_h = mask_height - height;
			mask_y -= temp_h / 2;
		}
	}
	
	// Update is called once per frame
	void  Update (){
		for(int i = 0; i < Input.touchCount; i++){
			touch_x = Input.GetTouch(i).position.x;
			// Touch positions count up from the bottom of the screen but GUI rectangles count down
			// from the top, so y is flipped before the hit test.
			touch_y = Screen.height - Input.GetTouch(i).position.y;			
			if(touch_x > mask_x && touch_x < mask_x + mask_width && touch_y > mask_y && touch_y < mask_y + mask_height){
				if(Input.GetTouch(i).phase == TouchPhase.Ended){
					Application.LoadLevel("menu_mission");
				}
			}
		}
		if (Input.GetKeyUp ("escape")){
			Application.LoadLevel("menu_mission");
		}
	}
	
	void  OnGUI (){	
		// A lower depth draws on top of GUI drawn by scripts with a higher depth.
		GUI.depth = -10;	
		GUI.DrawTexture(new Rect(x,y,width,height), button_image);
	}
}
