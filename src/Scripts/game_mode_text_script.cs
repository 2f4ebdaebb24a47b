/*
 * Shows the difficulty saved in "game_mode" as text at the bottom of the screen by spawning a text
 * drawer prefab and setting its position, letter sizes and string.
 */
using UnityEngine;


[System.Serializable]
public class game_mode_text_script : MonoBehaviour {
private  text_drawer_script text_obj_script;

public GameObject text_obj;

private  float game_mode;


public game_mode_text_script(){

}

public virtual void Start (){

game_mode = float.Parse(PlayerPrefs.GetString("game_mode"));


text_obj_script = (Instantiate (text_obj, this.transform.position, this.transform.rotation) as GameObject).GetComponent("text_drawer_script") as text_drawer_script;
text_obj_script.x = Screen.width*0.37f;
text_obj_script.y = Screen.height - (Screen.height/20);
text_obj_script.char_space_w = Screen.width/25;
text_obj_script.char_width = Screen.width/20;
text_obj_script.char_height = Screen.height/20;

// Only the values 1, 2 and 3 set a string; any other mode leaves the drawer's text as it was.
if(game_mode == 1){text_obj_script.text = "difficulty:novice";}
if(game_mode == 2){text_obj_script.text = "difficulty:major";}
if(game_mode == 3){text_obj_script.text = "difficulty:core";}
}

public virtual void Update (){}

public virtual void Main(){}


}
