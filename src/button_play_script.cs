/*
 * Main play button. When a touch ends inside it, or Space is pressed, it plays fx1 if sound is
 * enabled. It then loads menu_mission when the game_mode preference is non-empty, and
 * menu_new_game otherwise. The hit area equals the drawn rectangle. Preferences are read as
 * strings, and sound_enabled must parse as a number; menu_base_script writes "1" when it is empty.
 */
using UnityEngine;

[System.Serializable]
public class button_play_script : MonoBehaviour
{
	public Texture2D test_image;
	public Texture2D loading;
	private int draw_loading;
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
		this.width = Screen.width / 3.2f;
		this.height = Screen.height / 4.2f;
		// Dividing by 2.43 instead of 2 moves the button right of centre. On a screen 1000 wide,
		// width is 312.5 and x is 500 - 128.6 = 371.4, so the centre is at about 527.7.
		this.x = Screen.width / 2 - this.width / 2.43f;
		this.y = Screen.height * 0.62f;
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
		int i = 0;
		while (i < Input.touchCount)
		{
			this.touch_x = Input.GetTouch(i).position.x;
			this.touch_y = Screen.height - Input.GetTouch(i).position.y;
			if (!(this.touch_x <= this.mask_x) && !(this.touch_x >= this.mask_x + this.mask_width) && !(this.touch_y <= this.mask_y) && !(this.touch_y >= this.mask_y + this.mask_height))
			{
				// While a touch is inside, the image is drawn at 107%. Any touch outside resets
				// it, and the last touch decides.
				this.scale = 1.07f;
				if (Input.GetTouch(i).phase == TouchPhase.Ended)
				{
					
					
					// GetString returns an empty string for a missing key, so a first launch with
					// no saved game_mode goes to menu_new_game.
					if (!(PlayerPrefs.GetString("game_mode")==System.String.Empty))
					{
						
						// double.Parse throws on an empty or non-numeric string and uses the
						// current culture, so sound_enabled must already hold a value such as "1"
						// or "0".
						if (double.Parse(PlayerPrefs.GetString("sound_enabled"))==1)
						{
							AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("fx1"),transform.position);
						}
						
									
							Application.LoadLevel("menu_mission");
						
						
						// Execution continues after LoadLevel within this frame, so draw_loading
						// is still set. OnGUI only uses it to change GUI.depth.
						this.draw_loading = 1;
					}
					else
					{
						
						if (double.Parse(PlayerPrefs.GetString("sound_enabled"))==1)
						{
							AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("fx1"),transform.position);
						}
						Application.LoadLevel("menu_new_game");
					}
					this.scale = 1f;
				}
			}
			else
			{
				this.scale = 1f;
			}
			i++;
		}
		// Space runs the same scene choice as an ended touch, but with no hit test and no scale
		// change.
		if (Input.GetKeyDown(KeyCode.Space))
		{
			if (!(PlayerPrefs.GetString("game_mode")==System.String.Empty))
			{
				if (double.Parse(PlayerPrefs.GetString("sound_enabled"))==1)
				{
					AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("fx1"),transform.position);
				}
				Application.LoadLevel("menu_mission");
				
				this.draw_loading = 1;
			}
			else
			{
				if (double.Parse(PlayerPrefs.GetString("sound_enabled"))==1)
				{
					AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("fx1"),transform.position);
				}
				
				Application.LoadLevel("menu_new_game");
			}
		}
	}
	
	public virtual void  OnGUI()
	{
			GUIUtility.ScaleAroundPivot(new Vector2(this.scale, this.scale), new Vector2(this.x + this.width / 2, this.y + this.height / 2));
			GUI.DrawTexture(new Rect(this.x, this.y, this.width, this.height), this.test_image);
			// GUI.depth is set after drawing, so it only changes how this component's later OnGUI
			// passes are ordered against others.
			if (this.draw_loading>0)
			{
				GUI.depth = -1;
			}
	}
	
	public virtual void  Main()
	{
	}
}
