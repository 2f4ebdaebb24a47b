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
			float c = this.mask_width - this.width;
			this.mask_x = this.mask_x - c / 2;
		}
		if (this.mask_height != this.height)
		{
			float d = this.mask_height - this.height;
			this.mask_y = this.mask_y - d / 2;
		}
	}
	
	public virtual void  Update()
	{
		this.time++;
		if (this.time > 5)
		{
			float i = Input.mousePosition.x;
			float j = Screen.height - Input.mousePosition.y;
			int h = 0;
			while (h < Input.touchCount)
			{
				this.touch_x = Input.GetTouch(h).position.x;
				this.touch_y = Screen.height - Input.GetTouch(h).position.y;
				if (!(this.touch_x <= this.mask_x) && !(this.touch_x >= this.mask_x + this.mask_width) && !(this.touch_y <= this.mask_y) && !(this.touch_y >= this.mask_y + this.mask_height))
				{
					if (Input.GetTouch(h).phase == TouchPhase.Ended)
					{
						Application.Quit();
					}
				}
				h++;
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
		GUI.depth = -1;
	}
	
	public virtual void  Main()
	{
	}
}
