/*
 * Right arrow of the mission selector. A touch that begins inside it raises current_mission on the
 * shared helicopter_selecter component, up to the last index of all_mission_image. It mirrors the
 * left arrow: same size, placed at the right edge and slightly higher. Hiding depends on a fixed
 * index rather than on the array length.
 */
using UnityEngine;

[System.Serializable]
public class button_helic_right_script : MonoBehaviour
{
	public Texture2D button_image;
	[HideInInspector()]
	public float touch_x;
	[HideInInspector()]
	public float touch_y;
	[HideInInspector()]
	public float width;
	[HideInInspector()]
	public float height;
	[HideInInspector()]
	public float mask_width;
	[HideInInspector()]
	public float mask_height;
	[HideInInspector()]
	public float x;
	[HideInInspector()]
	public float y;
	[HideInInspector()]
	public float mask_x;
	[HideInInspector()]
	public float mask_y;
	private int draw;
	private GameObject my_helicopter_selecter;
	private helicopter_selecter my_helicopter_selecter_script;
	public virtual void  Start()
	{
		this.width = Screen.width / 5;
		this.height = Screen.height / 7.5f;
		// The right edge sits 5 pixels past the screen edge. Screen.height / 2 is integer division
		// before height / 1.5 is subtracted.
		this.x = Screen.width - this.width + 5;
		this.y = Screen.height / 2 - this.height / 1.5f;
		this.mask_width = this.width;
		this.mask_height = this.height;
		this.mask_x = this.x;
		this.mask_y = this.y;
		if (this.mask_width != this.width)
		{
			float mask_for_width = this.mask_width - this.width;
			this.mask_x = this.mask_x - mask_for_width / 2;
		}
		if (this.mask_height != this.height)
		{
			float mask_for_height = this.mask_height - this.height;
			this.mask_y = this.mask_y - mask_for_height / 2;
		}
		// The object must exist in the scene by this name, or the GetComponent call fails.
		this.my_helicopter_selecter = GameObject.Find("helicopter_selecter");
		this.my_helicopter_selecter_script = (helicopter_selecter) my_helicopter_selecter.GetComponent("helicopter_selecter");
	}
	
	public virtual void  Update()
	{
		int i = 0;
		while (i < Input.touchCount)
		{
			this.touch_x = Input.GetTouch(i).position.x;
			this.touch_y = Screen.height - Input.GetTouch(i).position.y;
			if (!(this.touch_x <= this.mask_x) && !(this.touch_x >= this.mask_x + this.mask_width) && !(this.touch_y <= this.mask_y) && !(this.touch_y >= this.mask_y + this.mask_height))
			{
				// The ceiling is Length - 1. With three images it is 2: from 1, a Began touch
				// gives 2, and further presses change nothing.
				if (Input.GetTouch(i).phase == TouchPhase.Began && this.my_helicopter_selecter_script.current_mission < this.my_helicopter_selecter_script.all_mission_image.Length - 1)
				{
					this.my_helicopter_selecter_script.current_mission = this.my_helicopter_selecter_script.current_mission + 1;
				}
			}
			i++;
		}
		// The arrow is hidden only when current_mission equals 2, whatever
		// all_mission_image.Length is.
		this.draw = 1;
		if (this.my_helicopter_selecter_script.current_mission == 2)
		{
			this.draw = 0;
		}
	}
	
	public virtual void  OnGUI()
	{
		if (this.draw == 1)
		{
			GUI.depth = 0;
			GUI.DrawTexture(new Rect(this.x, this.y, this.width, this.height), this.button_image);
		}
	}
	
	public virtual void  Main()
	{
	}
}
