/*
 * Draws a buy button centred near the bottom of the in-app screen. Update stores each touch's
 * position, flipped to GUI coordinates, in touch_x and touch_y. The last touch of the frame wins.
 */
using UnityEngine;

[System.Serializable]
public class inapp_buy_script : MonoBehaviour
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
	public float x;
	[HideInInspector]
	public float y;
	[HideInInspector]
	public float mask_width;
	[HideInInspector]
	public float mask_height;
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
		
		// On 1080×1920, width is 308.6, x is 385.7, height is 192 and y is 1708.8. The bottom edge
		// is then 1900.8, inside the screen.
		width = Screen.width/3.5f;
		height = Screen.height/10;
		x = Screen.width/2-width/2;
		y= Screen.height*0.89f;
		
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
			// Overwritten for each touch, so only the last touch's position remains after the
			// loop.
			touch_y = Screen.height - Input.GetTouch(i).position.y;
    	}
	}
	
    public void OnGUI()
    {
    	GUI.depth = 0;
    	GUI.DrawTexture(new Rect(x, y, width, height), button_image);
    }
}
