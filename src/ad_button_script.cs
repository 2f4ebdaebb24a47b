/*
 * Draws a banner image near the bottom-left of the screen and opens a fixed store page when a
 * touch lifts inside a padded hit area around it. Start derives the drawn rectangle and the hit
 * rectangle from the screen size once. Each frame, Update tests every touch against the hit
 * rectangle and sets scale. OnGUI then uses scale to enlarge the drawn image around its centre.
 */
using UnityEngine;

[System.Serializable]
public class ad_button_script : MonoBehaviour
{
	public Texture2D image;
	public Texture2D loading;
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
	private float scale = 1;
	public virtual void  Start()
	{
		this.width = Screen.width / 1.5f;
		// Screen.height is an int, so this is integer division: a height of 1000 gives 142, not
		// 142.86. The y below leaves a gap of 0.15 × height under the banner.
		this.height = Screen.height / 7;
		this.x = 0;
		this.y = Screen.height - this.height * 1.15f;
		this.mask_width = this.width + 30;
		this.mask_height = this.height + 30;
		this.mask_x = this.x;
		this.mask_y = this.y;
		// The hit area is 30 pixels larger than the image and centred on it. With width 400,
		// mask_width is 430 and mask_x = x - 15, so it reaches 15 pixels past the left screen
		// edge.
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
		int i = 0;
		while (i < Input.touchCount)
		{
			this.touch_x = Input.GetTouch(i).position.x;
			this.touch_y = Screen.height - Input.GetTouch(i).position.y;
			// The comparisons are strict, so a touch exactly on a mask edge misses. Each touch
			// overwrites scale, so the last touch in the list decides it for the frame.
			if (!(this.touch_x <= this.mask_x) && !(this.touch_x >= this.mask_x + this.mask_width) && !(this.touch_y <= this.mask_y) && !(this.touch_y >= this.mask_y + this.mask_height))
			{
				this.scale = 1.2f;
				if (Input.GetTouch(i).phase == TouchPhase.Ended)
				{
					Application.OpenURL("market://details?id=com.valratia.spaceattack");
					this.scale = 1f;
				}
			}
			else
			{
				this.scale = 1f;
			}
			i++;
		}
	}
	
	public virtual void  OnGUI()
	{
		GUI.depth = 0;
		GUIUtility.ScaleAroundPivot(new Vector2(this.scale, this.scale), new Vector2(this.x + this.width / 2, this.y + this.height / 2));
		GUI.DrawTexture(new Rect(this.x, this.y, this.width, this.height), this.image);
	}
	
	public virtual void  Main()
	{
	}
}
