/*
 * Draws button_image near the bottom-right, with its left edge half a button width inside the
 * right screen edge, so half of it lies off screen. Start computes the drawn rectangle and a hit
 * rectangle 100 pixels larger, centred on it. Update converts each touch to a top-left origin and
 * tests it against that hit rectangle.
 */
using UnityEngine;

[System.Serializable]
public class base_button : MonoBehaviour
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
	public virtual void  Start()
	{
		// Integer division: a screen 1080 wide gives a width of 216.
		this.width = Screen.width / 5;
		this.height = Screen.height / 8;
		this.x = Screen.width - this.width / 2.0f;
		this.y = Screen.height * 0.8f;
		// The padding of 100 is split evenly. Width 216 gives mask_width 316 and mask_x = x - 50,
		// and likewise mask_y = y - 50.
		this.mask_width = this.width + 100.0f;
		this.mask_height = this.height + 100.0f;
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
		int i = 0;
		while (i < Input.touchCount)
		{
			this.touch_x = Input.GetTouch(i).position.x;
			// Touch positions have their origin at the bottom-left, while GUI rectangles have
			// theirs at the top-left, so y is flipped before the test.
			this.touch_y = Screen.height - Input.GetTouch(i).position.y;
			if (!(this.touch_x <= this.mask_x) && !(this.touch_x >= this.mask_x + this.mask_width) && !(this.touch_y <= this.mask_y) && !(this.touch_y >= this.mask_y + this.mask_height))
			{
			}
			i++;
		}
	}
	
	public virtual void  OnGUI()
	{
		GUI.DrawTexture(new Rect(this.x, this.y, this.width, this.height), this.button_image);
	}
	
	public virtual void  Main()
	{
	}
}
