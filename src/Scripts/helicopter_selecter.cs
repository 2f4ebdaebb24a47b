/*
 * Runs a horizontal carousel of helicopter images whose selected index, current_mission, is read
 * by the other menu scripts. Start restores the index from "current_helic" and positions the strip
 * on that image. Update changes the index with the a and d keys or by swipes in the upper half of
 * the screen. It then slides the strip toward that index. OnGUI draws each image tilted and grows
 * the selected one.
 */
using UnityEngine;

[System.Serializable]
public class helicopter_selecter : MonoBehaviour {
private int i;

public string my_text;

public GUIStyle current_font;

public Texture2D[] all_mission_image = new Texture2D[3];

public  string[] all_mission_text = new string[3];

public  Texture2D blocked;

private  float blocked_width;
private  float blocked_height;


public Texture2D back;


private  float[] all_image_width = new float[3];
private  float[] all_image_height = new float[3];



private  float[] scale = new float[5];




public int current_mission;


private  float mission_image_width;
private  float mission_image_height;



private  float start_x;
private  float drawed_x;
private  float drawed_y;
private  float touch_x;
private  float touch_y;

private  string saved_helic;



private  float selecter_y;

public virtual void Awake(){
blocked_width = Screen.width/6;
blocked_height = Screen.height/6;

// Start overwrites these sizes and start_x before any drawing uses them.
mission_image_width = Screen.width;
mission_image_height = Screen.width;

start_x = Screen.width/2 - mission_image_width/2;
selecter_y = Screen.height/8;
}

public virtual void Start (){


mission_image_width = Screen.width*0.8f;
mission_image_height = Screen.height/3;

saved_helic = PlayerPrefs.GetString("current_helic");

if(saved_helic == string.Empty)
{
saved_helic = "0";
PlayerPrefs.SetString("current_helic", "0");
}

// The strip's target is centre minus index times image width. On a 1280-wide screen the images are
// 1024 wide, so index 0 sits at 128 and index 1 at -896. drawed_x starts at the target, so nothing
// slides on entry.
current_mission = int.Parse(saved_helic);


start_x = Screen.width/2 - mission_image_width/2;
start_x -= current_mission*mission_image_width;
drawed_x = start_x;

for(i=0;i<all_mission_image.Length;i++)

{
all_image_width[i] = mission_image_width;
all_image_height[i] = mission_image_height;

scale[i] = 1;
}



all_mission_text[0] = "Description:\n" + "Destroy 5 enemys helicopters " + "\nSkill: Rookie " + "\nReward: 5 stars" ;
all_mission_text[1] = "Description:\n" + "mission 2" + "\nSkill: Rookie " + "\nReward: 10 stars" ;
all_mission_text[2] = "Description:\n"+ "mission 3 " + "\nSkill: Rookie " + "\nReward: 15 stars" ;



}

public virtual void Update (){


if(Input.GetKeyDown("a") && current_mission >0){current_mission--;}
if(Input.GetKeyDown("d") && current_mission <all_mission_image.Length-1){current_mission++;}


				foreach (Touch touch in Input.touches){
					
								 // Touch y counts from the bottom, so this accepts only the upper
								 // half of the screen.
								 if (touch.position.y > (Screen.height/2)){
				               if (touch.phase  == TouchPhase.Began){
																			touch_x = touch.position.x;//save pos
																	}//touch phase begin
																	
																	// A move of more than 10 pixels right selects the
																	// previous image and left the next. Zeroing touch_x
																	// blocks further steps until the slide ends or a new
																	// touch begins.
																	if (touch.phase  == TouchPhase.Moved && touch_x != 0){//touch phase moved and 1st touch is initialized
																	//finger move right
																						if (touch_x < touch.position.x){ //first touch pos < 2nd move pos = finger move right
																																									if (touch.position.x - touch_x > 10 && current_mission >0 ){current_mission--; touch_x = 0;}								
																																			};	
																				//finger move left
																						if (touch_x > touch.position.x){ //first touch pos > 2nd move pos = finger move left
																																									if (touch_x - touch.position.x > 10 && current_mission <all_mission_image.Length-1){current_mission++; touch_x = 0;}								
																																			};	
																																																		
																	
																	}//touch phase moved end
																		
	
                }//end y
				
				}//end foreach
				
				
				
				
				
start_x = Screen.width/2 - mission_image_width/2;
start_x -= current_mission*mission_image_width;

// The strip moves 25.3 pixels per Update and clamps at the target, so a 1024-pixel step takes 41
// calls. On arrival touch_x takes the finger's position so a held finger can swipe again.
if (drawed_x < start_x){
drawed_x = drawed_x + 25.3f;
if(drawed_x > start_x){drawed_x = start_x;foreach (Touch touch in Input.touches)
{touch_x = touch.position.x;}};

} else if (drawed_x > start_x){
drawed_x = drawed_x - 25.3f;
if(drawed_x < start_x){drawed_x = start_x;foreach (Touch touch in Input.touches)
{touch_x = touch.position.x;}};

}






}

public virtual void OnGUI (){

GUI.color = new Color(1,1,1,1);

float drawed;
GUI.depth = 1;
for(i=0; i<all_mission_image.Length; i++)
{
drawed = drawed_x + (i*mission_image_width);

// The selected image grows by 0.01 per OnGUI call up to about 1.1 while the others shrink back to
// 1; OnGUI can run several times a frame.
if(i == current_mission)
{
if(scale[i] < 1.1f)
{scale[i] = scale[i] + 0.01f;}
}
else{

if(scale[i] > 1)
{scale[i] = scale[i] - 0.01f;}

}


// Each image is rotated 5 degrees about the screen's centre at selecter_y, then scaled about its
// own centre; the reset below stops these from stacking.
GUIUtility.RotateAroundPivot( -5, new Vector2( (Screen.width/2), (selecter_y) ));
GUIUtility.ScaleAroundPivot( new Vector2(scale[i], scale[i]), new Vector2(drawed+(mission_image_width/2), selecter_y + (mission_image_height/2)));;
GUI.DrawTexture(new Rect(drawed, selecter_y, all_image_width[i], all_image_height[i]), all_mission_image[i]);



if(float.Parse(saved_helic) < i)
{
}

GUI.matrix = Matrix4x4.identity; //reset matrix;


}

GUIUtility.ScaleAroundPivot( new Vector2(1.6f, 1.6f), new Vector2(30, Screen.height-100) );;

GUI.matrix = Matrix4x4.identity; //reset matrix;

}
public virtual void Main(){

Application.targetFrameRate = 30;

}
}//end of class
