/*
 * Spawns a copy of the text_obj prefab at start and sets up its text_drawer_script with a position
 * and glyph sizes taken from the screen size, so it shows one fixed heading.
 */
using UnityEngine;

public class difficulty_text_script : MonoBehaviour 
{	
	private text_drawer_script text_obj_script;
	
	public GameObject text_obj;
	
	public virtual void Start()
	{
		text_obj_script = ((GameObject)Instantiate(text_obj, transform.position, transform.rotation)).GetComponent("text_drawer_script") as text_drawer_script;
		
		text_obj_script.x = Screen.width*0.02f;
		text_obj_script.y = Screen.height*0.15f;
		
		// Integer division, so on a 1024-wide screen the spacing is 44 and the glyph width is 60.
		text_obj_script.char_space_w = Screen.width/(17+6);
		text_obj_script.char_width = Screen.width/17;
		text_obj_script.char_height = Screen.height/19;
		
		text_obj_script.text = "choose difficulty level:";
	}
	

	public virtual void Update()
	{
		
	}
	

	public virtual void Main(){

	}
}
