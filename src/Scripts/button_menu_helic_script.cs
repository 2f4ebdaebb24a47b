/*
 * Draws the button that moves from mission selection to the helicopter menu. Start caches the
 * scene's mission_selecter component and the saved "level_clear" progress. After its first five
 * calls, Update tests touches against a hit area 15 pixels larger on every side. When a touch ends
 * there, or space is pressed, and the selected mission is unlocked, it saves the next level under
 * "current_level" and loads "menu_helicopter". OnGUI draws the image enlarged while it is pressed.
 */
using UnityEngine;

[System.Serializable]

public class button_menu_helic_script : MonoBehaviour {

public Texture2D image;
public Texture2D loading;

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

private  string now_clear;

private  GameObject mission_selecter;

private  mission_selecter_script mission_selecter_script;

private  int to_mission;

private  int draw_loading;

private  float scale;

private  int time;
public button_menu_helic_script (){
scale = 1;
}

public virtual void Start (){

mission_selecter= GameObject.Find("mission_selecter"); //find object mission_selecter;
this.mission_selecter_script = mission_selecter.GetComponent("mission_selecter_script") as mission_selecter_script; //get script mission_selecter


now_clear = PlayerPrefs.GetString("level_clear");

if(now_clear == string.Empty)
{
now_clear = "0";
}

width = Screen.width/3.2f;

height = Screen.height/4.2f;

x = Screen.width/2 - width/2.43f;

y = Screen.height * 0.62f;

mask_width = width+30;

mask_height = height+30;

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
// Touch positions count y from the bottom while GUI rectangles count from the top, so y is flipped
// before the hit test.
touch_y = Screen.height - Input.GetTouch(i).position.y;




if (touch_x > mask_x && touch_x < (mask_x+mask_width) && touch_y > mask_y && touch_y < (mask_y+mask_height)){
	scale = 1.07f;
	
	if (Input.GetTouch(i).phase  == TouchPhase.Ended){
	
	// With "level_clear" of "2", selected indices 0, 1 and 2 pass and 3 does not; the saved level
	// is the index plus one, so index 2 stores "3".
	if(float.Parse(now_clear) >= mission_selecter_script.current_mission)
	{
	
	
	if(float.Parse(PlayerPrefs.GetString("sound_enabled")) == 1)
	{AudioSource.PlayClipAtPoint(Resources.Load("fx1") as AudioClip, transform.position);}
	
	to_mission = mission_selecter_script.current_mission+1;
	
	PlayerPrefs.SetString("current_level", to_mission.ToString());
	Application.LoadLevel("menu_helicopter");
	
	draw_loading = 1;
	
	}
	scale = 1;
	}
	}
	else{
	scale = 1;
	}
	}


if(Input.GetKeyDown("space") && float.Parse(now_clear) >= mission_selecter_script.current_mission)
{if(float.Parse(PlayerPrefs.GetString("sound_enabled")) == 1)
    {AudioSource.PlayClipAtPoint(Resources.Load("fx1") as AudioClip, transform.position);}
	
	to_mission = mission_selecter_script.current_mission+1;
	
	PlayerPrefs.SetString("current_level", to_mission.ToString());
	Application.LoadLevel("menu_helicopter");
	
	draw_loading = 1;

}

}
}

public virtual void OnGUI (){
GUI.depth = 0;
GUIUtility.ScaleAroundPivot( new Vector2(scale, scale), new Vector2(x+width/2, y+height/2));;
GUI.DrawTexture(new Rect(x, y, width, height), image);
if(draw_loading >0)
{
        GUI.depth = -1;
}


}
public virtual void Main(){
}
}//end of class
