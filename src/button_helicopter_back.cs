/*
 * Back button on a mission screen. It loads the menu_mission scene when a touch ends inside a
 * padded hit area or when Escape is released. All input is ignored while the
 * button_play_mission_script on the object named button_play reports a draw_loading other than 0.
 * That value is read each frame.
 */
using UnityEngine;

[System.Serializable]
public class button_helicopter_back : MonoBehaviour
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
	private button_play_mission_script button_play;
	public virtual void  Start()
	{
		// This is resolved once in Start. The object named button_play must exist with that
		// component, or every Update read fails.
		this.button_play = (button_play_mission_script) GameObject.Find("button_play").GetComponent("button_play_mission_script");
		this.width = Screen.width / 2.7f;
		this.height = Screen.height / 6.3f;
		this.x = 0;
		this.y = Screen.height * 0.69f;
		// The padding of 100 is centred. With x = 0, mask_x becomes -50, so the hit area reaches
		// 50 pixels past the left edge and 50 pixels below the image's top.
		this.mask_width = this.width + 100;
		this.mask_height = this.height + 100;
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
		if (this.button_play.draw_loading == 0)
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
						Application.LoadLevel("menu_mission");
					}
				}
				i++;
			}
			// Escape is checked on key up. Unity on Android reports the back key as
			// KeyCode.Escape, so the hardware back key does the same as a touch.
			if (Input.GetKeyUp(KeyCode.Escape))
			{
				Application.LoadLevel("menu_mission");
			}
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
