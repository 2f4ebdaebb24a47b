/*
 * Draws a back button in the lower-left of the screen and loads the "menu_base" scene when a touch
 * ends inside a padded hit area around it or when escape is released; both checks are skipped for
 * the first five Update calls.
 */
using UnityEngine;

[System.Serializable]
public class button_back_script : MonoBehaviour {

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

private int time;

public button_back_script(){


}

public virtual void Start (){


width = Screen.width/2.7f;

height = Screen.height/6.3f;

x = 0;

y = Screen.height * 0.69f;

// The hit area is 100 pixels larger than the button in each direction, and the two blocks below
// shift it left and up by half that, so with x at 0 the mask runs from -50 to width+50.
mask_width = width+100;

mask_height = height+100;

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
}

public virtual void Update (){


time++;

if (time > 5){



int i;	

for (i = 0; i < Input.touchCount; i++) {
touch_x = Input.GetTouch(i).position.x;
touch_y = Screen.height - Input.GetTouch(i).position.y;


if (touch_x > mask_x && touch_x < (mask_x+mask_width) && touch_y > mask_y && touch_y < (mask_y+mask_height)){

	
	if (Input.GetTouch(i).phase  == TouchPhase.Ended){
	Application.LoadLevel("menu_base");
	}
	}
	}

if(Input.GetKeyUp("escape"))
	{
	Application.LoadLevel("menu_base");
	}
}
}

public virtual void OnGUI (){

GUI.DrawTexture(new Rect(x, y, width, height), button_image);
}
public virtual void Main(){
}
}//end of class
