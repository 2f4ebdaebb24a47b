/*
 * Draws a highlight frame at my_x, my_y on every GUI pass. The game mode buttons move it by
 * writing my_y and curr_select on click, and game_start_script reads curr_select to pick the mode.
 */
using UnityEngine;

public class game_mode_border_script : MonoBehaviour
{
	
	public Texture2D image; // texture
	
	public float my_x = -1000; // where is limit?
	public float my_y = -100;
	
	public string curr_select; // which button is pressed
	
	private float width;
	private float height;
	private float x;
	private float y;
	
	public AudioClip sound_select;
	
	private float pre_x;
	private float pre_y;
	
	public virtual void Start()
	{
		curr_select = "1";
		
		width = Screen.width*0.95f;
		height = (Screen.height/8);
		
		my_x = (Screen.width-width)/2;
		// Same y as the first mode button, so the frame starts on it, matching curr_select "1".
		my_y = (Screen.height/7) * 2 + Screen.height*0.03f;
	}
	

	public virtual void Update()
	{
	}
	

	public virtual void OnGUI()
	{
		// Depth -1 puts the frame in front of GUI drawn at higher depths.
		GUI.depth = -1;
		
		GUI.DrawTexture(new Rect(my_x, my_y, width, height), image);
	}
	

	public virtual void Main(){

	}
}
