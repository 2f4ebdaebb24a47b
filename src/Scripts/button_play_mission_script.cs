/*
 * Draws the button that starts a mission with the chosen helicopter, then shows a full-screen
 * loading image while it waits. After the first five Update calls, a touch ending inside the
 * padded hit area, or the space key, starts a counter in draw_loading. When the counter reaches
 * 250, the helicopter_selecter's index is saved as "current_helic" and the scene "scene" plus
 * "current_level" is loaded. OnGUI enlarges the button while pressed and overlays the loading
 * texture once the counter is nonzero.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class button_play_mission_script : MonoBehaviour {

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

private  GameObject my_helicopter_selecter;

private  helicopter_selecter my_helicopter_selecter_script;

private  int chosen_helic;

public  int draw_loading;

private  string current_level;

private  float scale;

private  int time;
public button_play_mission_script () {
scale = 1;
}

public virtual void Start (){

my_helicopter_selecter= GameObject.Find("helicopter_selecter"); //find object my_helicopter_selecter;
this.my_helicopter_selecter_script = my_helicopter_selecter.GetComponent("helicopter_selecter") as helicopter_selecter; //get script my_helicopter_selecter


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
touch_y = Screen.height - Input.GetTouch(i).position.y;




if (touch_x > mask_x && touch_x < (mask_x+mask_width) && touch_y > mask_y && touch_y < (mask_y+mask_height)){
	scale = 1.07f;
	
	if (Input.GetTouch(i).phase  == TouchPhase.Ended){
	
	// The zero test lets only the first press start the sequence; later touches find the counter
	// already running.
	if(draw_loading == 0)
	{
        AdmobAd.Instance().ShowBannerAd();

	
	if(float.Parse(PlayerPrefs.GetString("sound_enabled")) == 1)
	{AudioSource.PlayClipAtPoint(Resources.Load("fx1") as AudioClip, transform.position);}
	
	
	draw_loading++;
	scale = 1;
	}
	}
	}
	else{
	scale = 1;
	}
	}


if(Input.GetKeyDown("space") && draw_loading == 0)
{if(float.Parse(PlayerPrefs.GetString("sound_enabled")) == 1)
    {AudioSource.PlayClipAtPoint(Resources.Load("fx1") as AudioClip, transform.position);}
	draw_loading++;
	scale = 1;

}

// The counter advances on every Update once started, including the call that started it, so it
// goes 1 then 2 there and reaches 250 about 248 calls later; the equality test below fires once.
if(draw_loading >0)
{draw_loading++;

   
}

if(draw_loading == 250)
{chosen_helic = my_helicopter_selecter_script.current_mission;
PlayerPrefs.SetString("current_helic", chosen_helic.ToString());

	current_level = PlayerPrefs.GetString("current_level");
	
	// With "current_level" "3" this loads "scene3".
	Application.LoadLevel("scene" + current_level);
	// On level 5, and only while "bomb_usual" is empty, it is set to "1" and a one-entry
	// dictionary records "no" when "bomb_count" is 4 or less, otherwise "yes".
	if(current_level == "5" && PlayerPrefs.GetString("bomb_usual") == string.Empty)
	{
	PlayerPrefs.SetString("bomb_usual", "1");
	if(float.Parse(PlayerPrefs.GetString("bomb_count")) <= 4)
	{
	var articleParams = new Dictionary<string,string>();
		articleParams.Add("Used or not", "no");
	}
	else
	{
	var articleParams2 = new Dictionary<string, string>();
		articleParams2.Add("Used or not", "yes");
	}
	}
}

}
}

public virtual void OnGUI (){
GUI.depth = 0;
GUIUtility.ScaleAroundPivot( new Vector2(scale, scale), new Vector2(x+width/2, y+height/2));;

GUI.DrawTexture(new Rect(x, y, width, height), image);
// Resetting the matrix keeps the press scaling off the loading overlay drawn next.
GUI.matrix = Matrix4x4.identity; //reset matrix;
	

if(draw_loading > 0)
{GUI.depth = -1;
    GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), loading);
}
}
public virtual void Main(){

Application.targetFrameRate = 40;

}
}//end of class
