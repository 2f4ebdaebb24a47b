using UnityEngine;

[System.Serializable]

public class button_exit_script : MonoBehaviour 
{	
	//my User Interface object (button)
	public Texture2D button_image;
	//Touch coordinates
	[HideInInspector]
	public float touch_x;
	[HideInInspector]
	public float touch_y;
	
	//my User Interface object sizes & position
	[HideInInspector]
	public float width;
	[HideInInspector]
	public float height;
	[HideInInspector]
	public float mask_width;
	[HideInInspector]
	public float mask_height;
	[HideInInspector]
	public float x;
	[HideInInspector]
	public float y;	
	[HideInInspector]
	public float mask_x;
	[HideInInspector]
	public float mask_y;

	//Game logic
	private GameObject my_gg;
	private gg_script my_gg_script;

	public void Start() //Initialise (instantiating our game logic instance).
	{
		my_gg = GameObject.Find("gg");
		my_gg_script = my_gg.GetComponent("gg_script") as gg_script;
		
		//UserInterface initial sizes (width & height) & positions (x, y)
		width = Screen.width / 5.5f;
		height = Screen.height / 10;
		
		// The right edge sits 0.3 widths in from the screen edge: at 1080 px wide, width is about
		// 196, x about 825, leaving about 59 px.
		x = Screen.width  - width * 1.3f;
		y = Screen.height * 0.89f;
		
		//"Make a MASK (invisible object) to make touching sensitive area as great as i want it to be"
		mask_width = width;
		mask_height = height;
		mask_x = x;
		mask_y = y;
		
		// The mask equals the button for now; if enlarged, this recentres it, e.g. a mask 20 px
		// wider moves mask_x 10 px left.
		if (mask_width != width)
			{
				var delta = (mask_width - width);
				mask_x = mask_x - delta / 2;
			}
			
		if (mask_height != height)
			{
				var delta_height = (mask_height - height);
				mask_y = mask_y - delta_height / 2;
			}
		
	} 
	
	public void Update() //Touch handler.
	{
		for (var i = 0; i < Input.touchCount; i++) //touch controls.
		{
			touch_x = Input.GetTouch(i).position.x;
			// Touch origin is bottom-left but GUI rects use top-left, so y is flipped.
			touch_y = Screen.height - Input.GetTouch(i).position.y;
			
			if (!(touch_x <= mask_x || touch_x >= mask_x + mask_width)) //Is within the borders of the invisible object rectangle (X axis)...
			{
				if (!(touch_y <= mask_y || touch_y >= mask_y + mask_height)) //Is within the borders of the invisible object rectangle (Y axis)...
				{				
					// Only Began acts, so a held finger triggers once.
					if (Input.GetTouch(i).phase == TouchPhase.Began) //Player TOUCHES item.
					{
						var e_shop = GameObject.Find("shop(Clone)");
						var e_shop_script = e_shop.GetComponent("shop_script") as shop_script;
						
						for (var arr = 0; arr < e_shop_script.all_buttons.Length; arr++)
							Destroy(e_shop_script.all_buttons[arr]);
						
						if (GameObject.Find("shop(Clone)") != null)
						{
							e_shop = GameObject.Find("shop(Clone)");
							e_shop_script = e_shop.GetComponent("shop_script") as shop_script;
						
							for (var arr = 0; arr < e_shop_script.all_buttons.Length; arr++)
								Destroy(e_shop_script.all_buttons[arr]);
						}
					}					
				}
			}
		}
		
		// Escape (the Android back key) also clears the shop buttons, once per release.
		if (Input.GetKeyUp("escape"))
		{
			var escape_shop = GameObject.Find("shop(Clone)");
			var escape_shop_script = escape_shop.GetComponent("shop_script") as shop_script;
		
			for (var arrr = 0; arrr < escape_shop_script.all_buttons.Length; arrr++)
				Destroy(escape_shop_script.all_buttons[arrr]);
		}
			
	}
	
	public void OnGUI()
	{	
		// Lower depth draws on top, so elements at -1 overlay this button.
		GUI.depth = 0; //Set draw depth to implement draw order.
		
		//Pic (button_image, x, y, width, height)
		GUI.DrawTexture(new Rect(x, y, width, height), button_image);
	}
}
