using UnityEngine;

public class pointer_script : MonoBehaviour 
{
	
	public Texture2D image_on;
	public Texture2D image_off;
	
	public float width; // button width
	public float height; // button height
	
	public float x; // image x position
	public float y; // image y position
	

	public int total_points; // total mission count (from mission_selecter_script)
	public int curr_point; // current point (from mission_selecter_script)
	
	public pointer_script()
	{
		width = 30;
		height = 30;
		
		total_points = 10;
	}
	
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
		
	}
	
	public virtual void OnGUI()
	{
		// Tilts every dot by -5 degrees about the screen centre at this row's height, for the rest
		// of this OnGUI call.
		GUIUtility.RotateAroundPivot (-5, new Vector2 (Screen.width/2, y));
		
		GUI.depth = -1;//up point
		// One dot per point, edge to edge from x; only index curr_point uses image_on, so 3 lights
		// the fourth.
		for (int i = 0; i<total_points; i++)
		{
			if (curr_point==i)
				GUI.DrawTexture(new Rect(x + (i*width), y, width, height), image_on);
			else
				GUI.DrawTexture(new Rect(x + (i*width), y, width, height), image_off);
		}
	}
	

	public virtual void Main(){

	}
}
