/*
 * Exit button near the bottom-left that quits the application when a touch ends inside it or when
 * Escape is released. Input is ignored for the first five Update calls, counted in time. This
 * keeps a touch or an Escape release that arrives in the first frames after the scene loads from
 * quitting at once.
 */
using UnityEngine;

[System.Serializable]
public class game_exit_script : MonoBehaviour
{
	public Texture2D image;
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
	private int time;
	public virtual void  Start()
	{
		// Screen.width / 6 is integer division before the 1.3 factor: 1080 gives 180 × 1.3 = 234.
		// The y below places the top edge 4.1 button heights above the bottom of the screen.
		this.width = Screen.width / 6 * 1.3f;
		this.height = Screen.height * 0.05f * 1.3f;
		this.x = this.width * 0.35f;
		this.y = Screen.height - this.height * 4.1f;
		this.mask_width = (this.width);
		this.mask_height = (this.height);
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
	}
	
	public virtual void  Update()
	{
		this.time++;
		// time counts frames, not seconds, so the delay varies with the frame rate.
		if (this.time > 5)
		{
			int i = 0;
			while (i < Input.touchCount)
			{
				this.touch_x = Input.GetTouch(i).position.x;
				this.touch_y = Screen.height - Input.GetTouch(i).position.y;
				if (!(this.touch_x <= this.mask_x) && !(this.touch_x >= this.mask_x + this.mask_width) && !(this.touch_y <= this.mask_y) && !(this.touch_y >= this.mask_y + this.mask_height))
				{
					if (Input.GetTouch(i).phase == TouchPhase.Ended)
					{
						// Application.Quit has no effect in the editor.
						Application.Quit();
					}
				}
				i++;
			}
			if (Input.GetKeyUp(KeyCode.Escape))
			{
				Application.Quit();
			}
		}
	}
	
	public virtual void  OnGUI()
	{
		GUI.DrawTexture(new Rect(this.x, this.y, this.width, this.height), this.image);
		// GUI.depth is set after drawing, so it affects ordering only from the next GUI pass on.
		GUI.depth = -1;
	}
	
	public virtual void  Main()
	{
	}
}
