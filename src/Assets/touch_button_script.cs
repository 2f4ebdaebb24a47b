/*
 * A generic touch button. Start places a zero-sized button at the origin with a 100-pixel hit area
 * centred on it. Update converts each touch into GUI coordinates and tests it against that area,
 * OnGUI draws the image at the button rectangle, and pause and play switch the component off and
 * on.
 */
using UnityEngine;
/// <summary>
/// Touch button script
/// for game SHOOT'n'SCROLL 3D
/// </summary>
public class touch_button_script : MonoBehaviour {
	public Texture2D image;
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
		width = 0;
		height = 0;	
		x = 0;
		y = 0;	
		// Centring the mask on the origin gives mask_x and mask_y of -50, so the hit area spans
		// -50 to 50 on both axes.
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
	//--update--
	void  Update (){
		int i;
		for(i = 0; i < Input.touchCount; i++){
			touch_x = Input.GetTouch(i).position.x;
			// Touch y counts from the bottom and GUI y from the top, so it is flipped. After the
			// loop, touch_x and touch_y hold the last touch's values.
			touch_y = Screen.height - Input.GetTouch(i).position.y;			
			if(touch_x > mask_x && touch_x < mask_x + mask_width && touch_y > mask_y && touch_y < mask_y + mask_height){
			}
		}
	}
	//--draw--
	void  OnGUI (){
		GUI.DrawTexture(new Rect(x,y,width,height), image);
	}	
		
	/// <summary>
	/// Disabling the component stops both Update and OnGUI until play re-enables it.
	/// </summary>
	public void  pause (){
		enabled = false;
	}
	
	public void  play (){
		enabled = true;
	}
}
