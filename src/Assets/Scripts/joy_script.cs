/*
 * Converts finger drags into per-frame look deltas current_x and current_y, clamped by a
 * sensitivity read from PlayerPrefs. In slide mode, which is the default, fingers 0 and 1 are
 * tracked separately. Each Moved event stores the distance since that finger's last position.
 * Start also lays out an on-screen stick, but OnGUI draws it only in stick mode. The "gg" object
 * is fetched lazily on the first Update.
 */
using UnityEngine;

public class joy_script : MonoBehaviour {
	
	private int joy_mode = 2; // 1-stick , 2-slide
	private int began_time;
	
	public Texture2D back_image;
	public Texture2D mover_image;
	
	private GameObject my_gg;
	private gg_script my_gg_script;
	
	public Texture2D[] all_hp_image = new Texture2D[4];
	
	[HideInInspector] 
	public float touch_x;
	[HideInInspector] 
	public float touch_y;
	
	[HideInInspector] 
	public float back_size;
	[HideInInspector] 
	public float mover_size;
	[HideInInspector] 
	public float back_x;
	[HideInInspector] 
	public float back_y;
	[HideInInspector] 
	public float mover_x;
	[HideInInspector] 
	public float mover_y;
	[HideInInspector] 
	public float centr_x;
	[HideInInspector] 
	public float centr_y;
	[HideInInspector] 
	public float joy_touch;
	[HideInInspector] 
	public float angle;
	[HideInInspector] 
	public int curr_touch;
	[HideInInspector] 
	public int dist;
	
	[HideInInspector] 
	public float current_x;
	[HideInInspector] 
	public float current_y;
	
	[HideInInspector] 
	public float pre_current_x;
	[HideInInspector] 
	public float pre_current_y;
	
	private float now_x;
	private float now_y;
	private float now_x2;
	private float now_y2;
	
	private int now_touch;
	
	private int check_time;
	
	private int one_gg_load;
	
	public float slide_value;
	
	public virtual void Start (){
		
		// The stick base is a quarter-screen-wide square in the bottom-left corner. The knob is a
		// third of that size, centred on the base.
		back_size = Screen.width/4;
		mover_size = back_size/3;
		
		back_x = 0;
		back_y = Screen.height - back_size;
		
		mover_x = back_x + back_size/2 - mover_size/2;
		mover_y = back_y + back_size/2 - mover_size/2;
		
		// Sensitivity is stored as a string in PlayerPrefs under "sens_value".
		slide_value = (UnityScript.Lang.UnityBuiltins.parseFloat(PlayerPrefs.GetString("sens_value")));	
	}
	public virtual void Update (){
		
		if(one_gg_load == 0){
			one_gg_load = 1;
			my_gg = GameObject.Find("gg");
			my_gg_script = my_gg.GetComponent("gg_script") as gg_script;
		}
		
		
		if(joy_mode == 2){
			// The deltas are zeroed each frame, so they stay 0 unless a finger moved this frame.
			current_x = 0;
			current_y = 0;
			
			foreach(Touch touch in Input.touches){
				
				touch_x = touch.position.x;			
				touch_y = Screen.height - touch.position.y;
				if(!(touch_x >= Screen.width)){
					
					// Recording the touch-down point makes the first Moved delta measure from
					// where the finger landed.
					if(touch.phase == TouchPhase.Began && touch.fingerId == 0){
						now_x = touch_x; now_y = touch_y;
					}
					if(touch.phase == TouchPhase.Moved && touch.fingerId == 0){
						if(touch_x != now_x){
							// The delta is old minus new. Dragging right makes current_x negative,
							// and dragging up, where the top-down touch_y shrinks, makes current_y
							// positive. When both fingers move, finger 1's values replace finger
							// 0's.
							current_x = now_x - touch_x;
							now_x = touch_x;
						}
						
						if(touch_y != now_y){
							current_y = now_y - touch_y;
							now_y = touch_y;
						}
					}
					
					if(touch.phase == TouchPhase.Began && touch.fingerId == 1){
						now_x2 = touch_x; now_y2 = touch_y;
					}
					if(touch.phase == TouchPhase.Moved && touch.fingerId == 1){
						if(touch_x != now_x2){
							current_x = now_x2 - touch_x;
							now_x2 = touch_x;
						}
						
						if(touch_y != now_y2){
							current_y = now_y2 - touch_y;
							now_y2 = touch_y;
						}
					}
					
				}
		
			}
		}
		
		
		float sens_max = 24;
		// Non-zero deltas are pushed out to at least sens_min and capped at 24. With slide_value
		// 0.5, sens_min is 4: a delta of 2 becomes 4, -30 becomes -24, and 0 stays 0.
		float sens_min = 1.5F + slide_value*5;
		
		if(!(current_x>=0 || current_x<=-sens_min)) {current_x=-sens_min;}
		if(!(current_x<=0 || current_x>=sens_min)) {current_x=sens_min;}
		
		if(!(current_y>=0 || current_y<=-sens_min)) {current_y=-sens_min;}
		if(!(current_y<=0 || current_y>=sens_min)) {current_y=sens_min;}
		
		if(!(current_x>=-sens_max)) {current_x=-sens_max;}
		if(!(current_x<=sens_max)) {current_x=sens_max;}
		
		if(!(current_y>=-sens_max)) {current_y=-sens_max;}
		if(!(current_y<=sens_max)) {current_y=sens_max;}
		
		check_time++;
		
	}
	
	public virtual void OnGUI (){
		
		// Only stick mode draws the base and knob.
		if(joy_mode == 1){
		GUI.DrawTexture(new Rect(back_x , back_y , back_size , back_size) , back_image);
		
		GUI.DrawTexture(new Rect(mover_x , mover_y , mover_size , mover_size) , mover_image);
		}
	}
	
	public virtual void pause (){
		enabled = false;
	}
	
	public virtual void play (){
		enabled = true;
	}
}
