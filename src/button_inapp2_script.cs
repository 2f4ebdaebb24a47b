/*
 * Draws the second purchase-option button one row below the first. When a touch begins inside its
 * rectangle, it marks itself as the selection on the in-app border. Because the border's y then
 * changes, the border's Update plays the select sound.
 */
using UnityEngine;

[System.Serializable]
public class button_inapp2_script : MonoBehaviour
{
    public Texture2D button_image;
    
    [HideInInspector]
    public float touch_x;
    [HideInInspector]
    public float touch_y;
	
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
	
	
    private GameObject my_gg;
    private gg_script my_gg_script;
    
    
    public void Start ()
    { 
		my_gg = GameObject.Find("gg");
		my_gg_script = my_gg.GetComponent("gg_script") as gg_script;
		
		width = Screen.width*0.95f;
		height = Screen.height/8;
		x = (Screen.width-width)/2;
		// Each row adds one seventh of the height and lowers the extra margin by 0.01 of the
		// height. At 1920 high, row one sits at 427.6 and this row at 548 + 134.4 = 682.4, leaving
		// 14.8 pixels between 240-pixel rows.
		y = (Screen.height/7)*2+Screen.height*0.07f;
		
		mask_width = width;
		mask_height = height;
		
		mask_x = x;
		mask_y = y;
		if(mask_width!=width)
		{
			float temp = (mask_width-width);
			mask_x = mask_x-(temp/2);
		}
		if(mask_height!=height)
		{
			float temp2 = (mask_height-height);
			mask_y = mask_y-(temp2/2);
		}
    }
    
	public void Update () 
	{
	   		for (int i = 0; i < Input.touchCount; i++) 
	   		{
				touch_x = Input.GetTouch(i).position.x;
				touch_y = Screen.height - Input.GetTouch(i).position.y;
				// Strict comparisons treat a touch exactly on the edge as outside the button.
				if(touch_x > mask_x && touch_x < mask_x+mask_width && touch_y > mask_y && touch_y < mask_y+mask_height)
				{
				if (Input.GetTouch(i).phase == TouchPhase.Began)
				{
					GameObject border = GameObject.Find("inapp_border(Clone)");
					inapp_border_script border_script = border.GetComponent("inapp_border_script") as inapp_border_script;
					border_script.curr_select="inapp2";
					border_script.my_x = x;
					border_script.my_y = y;
				}
				}
	    	}
	}
	
    public void OnGUI()
    {
    	GUI.depth = 0;
    	GUI.DrawTexture(new Rect(x, y, width, height), button_image);
    }
}
