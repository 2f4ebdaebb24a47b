/*
 * Draws a left arrow on the left edge that steps the scene's mission_selecter back one mission per
 * touch. The arrow is hidden while the first mission is selected. Update reads and writes
 * current_mission on that component directly and recomputes the draw flag each call. OnGUI draws
 * only while that flag is 1.
 */
using UnityEngine;

[System.Serializable]

public class button_scroll_left_script : MonoBehaviour {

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



private  GameObject my_mission_selecter;

private  mission_selecter_script my_mission_selecter_script;



private  int draw;
public button_scroll_left_script(){
draw = 1;
}

public virtual void Start (){

// Screen.width and Screen.height are ints, so these divisions truncate: on 1280x720 the button is
// 256 by 102 and y is 180 + (180 - 68) = 292.
width = Screen.width/5;

height = Screen.height/7;

x = 0;

y = (Screen.height/4)+(((Screen.height/2)/2) - height/1.5f);

// The mask equals the button, so the centring blocks below leave mask_x and mask_y unchanged.
mask_width = width;

mask_height = height;

mask_x = x;
mask_y = y;

if (mask_width != width){

								float diff = mask_width - width;
			

					mask_x = mask_x - (diff/2);
			
};
if (mask_height != height){
				
				float diff = mask_height - height;
				
			
					mask_y = mask_y - (diff/2);
				
			
			};



my_mission_selecter = GameObject.Find("mission_selecter");
my_mission_selecter_script = my_mission_selecter.GetComponent("mission_selecter_script") as  mission_selecter_script;


}

public virtual void Update (){




int i;	

for (i = 0; i < Input.touchCount; i++) {
touch_x = Input.GetTouch(i).position.x;
touch_y = Screen.height - Input.GetTouch(i).position.y;



if (touch_x > mask_x && touch_x < (mask_x+mask_width) && touch_y > mask_y && touch_y < (mask_y+mask_height)){

	
	// Acting only on Began means a held finger moves one mission, not one per frame, and the index
	// never drops below 0.
	if (Input.GetTouch(i).phase  == TouchPhase.Began){
		if(my_mission_selecter_script.current_mission > 0)
		{my_mission_selecter_script.current_mission = my_mission_selecter_script.current_mission - 1;}
		
		
	}
	}
	
	
}

draw = 1;
if(my_mission_selecter_script.current_mission == 0){draw = 0;}

}//end of update
public virtual void OnGUI(){
if(draw == 1)
	{

                GUI.depth = 0;
		GUI.DrawTexture(new Rect(x, y, width, height), button_image);
		}
}
public virtual void Main(){
}
}//end of class
