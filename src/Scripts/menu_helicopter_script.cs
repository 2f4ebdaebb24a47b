/*
 * Draws the helicopter menu's full-screen background and spawns a three-dot pointer. The pointer's
 * current dot follows helicopter_selecter's current_mission, looked up by name on every Update.
 */
using UnityEngine;

[System.Serializable]
public class menu_helicopter_script : MonoBehaviour {

public Texture2D image;

private pointer_script my_pointer_script;

public GameObject pointer;


public menu_helicopter_script(){

}

public virtual void Start (){


my_pointer_script = (Instantiate (pointer, this.transform.position, this.transform.rotation) as GameObject).GetComponent("pointer_script") as pointer_script;

my_pointer_script.width = Screen.width/10;
my_pointer_script.height = Screen.height/16;
my_pointer_script.total_points = 3;
// Centres the row of dots: on a 1280-wide screen each is 128 wide and the row is 384, so x is 640
// - 192 = 448.
my_pointer_script.x = Screen.width/2 - (my_pointer_script.total_points*my_pointer_script.width)/2;
my_pointer_script.y = Screen.height * 0.47f;

}

public virtual void Update (){

GameObject my_helicopter_selecter= GameObject.Find("helicopter_selecter"); //find object my_helicopter_selecter;
helicopter_selecter my_helicopter_selecter_script = my_helicopter_selecter.GetComponent("helicopter_selecter") as  helicopter_selecter; //get script my_helicopter_selecter;
my_pointer_script.curr_point = my_helicopter_selecter_script.current_mission;
}

public virtual void OnGUI(){
	GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), image);

}
public virtual void Main(){

}

}//end of class
