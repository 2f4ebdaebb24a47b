/*
 * Turns double taps on a large centred screen area into bomb drops from the "gg" object. Each
 * frame, a touch that begins inside the area adds to a decaying double_touch counter. Once the
 * counter passes 15, a bomb prefab chosen by curr_helicopter is spawned at gg's position, one
 * bomb_level is spent, and the saved "bomb_count" is raised. In the Windows editor, holding the
 * left mouse button sets gg's activate_fire instead.
 */
using UnityEngine;

public class fire_button_script : MonoBehaviour {

	public Texture2D image;
		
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
	
	private GameObject my_gg;
	private gg_script my_gg_script;
	
	public int double_touch;
	
	public GameObject bomb1;
	public GameObject bomb2;
	public GameObject bomb3;
	
	private int one_gg_load;
	
	private int step;
	
	private int touch_count;
	private int touch_block;

	public virtual void Start (){
		width = Screen.width*0.9F;
		height = Screen.height*0.9F;
		
		// Centres the area, which is 90% of the screen. On a 1000-pixel-wide screen, width is 900
		// and x is 50.
		x = (Screen.width - width) / 2;
		y = (Screen.height - height) / 2;
		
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

		
	}
	public virtual void Update (){
			
		// gg is looked up on the first Update rather than in Start, then cached for later frames.
		if(one_gg_load == 0){
			one_gg_load = 1;
			my_gg = GameObject.Find("gg");
			my_gg_script = my_gg.GetComponent("gg_script") as gg_script;
		}
		
		
		int i = 0;
		touch_block = 0;
		
		while (i < Input.touchCount) {
			touch_x = Input.GetTouch(i).position.x;
			// Touch positions are bottom-up, so y is flipped to match the top-down GUI rectangle.
			touch_y = Screen.height - Input.GetTouch(i).position.y;
						
			// The comparisons are strict, so a touch exactly on the area's edge is ignored.
			// touch_block lets only one new touch count per frame.
			if(!(touch_x<=mask_x || touch_x>=mask_x+mask_width || touch_y<=mask_y || touch_y>=mask_y+mask_height)){
				if(Input.GetTouch(i).phase == TouchPhase.Began && touch_block == 0){
					
					touch_block = 1;
					
					// A first tap sets 13, and the end-of-frame decrement makes it 12. On frame k
					// after that, a second tap adds 13 to 13-k, giving 26-k. That exceeds 15 only
					// for k up to 10, so both taps must land within ten frames.
					if(double_touch<16){ double_touch = double_touch + 13;}
					
					touch_count++;
					
				}
			}
			
			i++;
		}
		
		// The counter is reset before firing, so a double tap drops at most one bomb.
		if(double_touch>15){
			double_touch = 0;
			
			if(my_gg_script.bomb_level > 0){
				if(my_gg_script.curr_helicopter == 1){
					Instantiate(bomb1 , my_gg.transform.position , my_gg.transform.rotation);
					my_gg_script.bomb_level = my_gg_script.bomb_level-1;
					
					// bomb_count is stored as a string, so it is parsed as a float, incremented
					// and written back as text.
					PlayerPrefs.SetString("bomb_count" , (UnityScript.Lang.UnityBuiltins.parseFloat(PlayerPrefs.GetString("bomb_count")) + 1).ToString()); 
					print(PlayerPrefs.GetString("bomb_count"));	
				}
				
				// Helicopters 2 and 3 drop a bomb only when no clone of their bomb is already in
				// the scene; helicopter 1 has no such limit.
				if(my_gg_script.curr_helicopter == 2 && GameObject.Find("bomb2(Clone)") == null){
					Instantiate(bomb2 , my_gg.transform.position , my_gg.transform.rotation);
					my_gg_script.bomb_level = my_gg_script.bomb_level-1;
					
					PlayerPrefs.SetString("bomb_count" , (UnityScript.Lang.UnityBuiltins.parseFloat(PlayerPrefs.GetString("bomb_count")) + 1).ToString()); 
					print(PlayerPrefs.GetString("bomb_count"));
				}
				
				if(my_gg_script.curr_helicopter == 3 && GameObject.Find("bomb3(Clone)") == null){
					Instantiate(bomb3 , my_gg.transform.position , my_gg.transform.rotation);
					my_gg_script.bomb_level = my_gg_script.bomb_level-1;
					
					PlayerPrefs.SetString("bomb_count" , (UnityScript.Lang.UnityBuiltins.parseFloat(PlayerPrefs.GetString("bomb_count")) + 1).ToString()); 
					print(PlayerPrefs.GetString("bomb_count"));	
				}
				
				
			}
		}
		
		if(double_touch>0) double_touch--;
		
		var platform = Application.platform;
		switch(platform){
		case RuntimePlatform.WindowsEditor:
			// Editor-only mouse fallback, since the editor has no touches.
			if(Input.GetMouseButton(0)) my_gg_script.activate_fire = 1;
			break;	
		}
		
	}
	
	public virtual void OnGUI (){
		
	}
	
	public virtual void pause (){
		enabled = false;
	}
	
	public virtual void play (){
		enabled = true;
	}
}
