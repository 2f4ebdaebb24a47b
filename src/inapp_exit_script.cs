/*
 * Draws an exit button at the bottom right of the in-app screen. It closes that screen when a
 * touch ends inside it or the escape key is released. Closing destroys each in-app object by its
 * clone name, including this button. It then instantiates the shop prefab at this object's
 * transform, so the shop screen replaces the in-app one.
 */
using UnityEngine;

[System.Serializable]
public class inapp_exit_script : MonoBehaviour
{
    public Texture2D button_image;
	public GameObject shop;
    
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

		width = Screen.width/5.5f;
		height = Screen.height/10;
		// Right-aligned with a gap based on its own width. On a 1080-wide screen the width is
		// 196.4 and x is 824.7, leaving 58.9 pixels to the right edge.
		x = Screen.width-width*1.3f;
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
			touch_y = Screen.height - Input.GetTouch(i).position.y;
			if(touch_x > mask_x && touch_x < mask_x+mask_width && touch_y > mask_y && touch_y < mask_y+mask_height)
			{
			// Acting on Ended fires when the finger lifts, unlike the list buttons, which act on
			// Began.
			if (Input.GetTouch(i).phase == TouchPhase.Ended)
			{
				// Destroy takes effect after the current Update loop, so this object finishes
				// Update and the Instantiate below still runs.
				GameObject my_b1 = GameObject.Find("button_inapp1(Clone)");
				Destroy(my_b1);
				GameObject my_b2 = GameObject.Find("button_inapp2(Clone)");
				Destroy(my_b2);
				GameObject my_b3 = GameObject.Find("button_inapp3(Clone)");
				Destroy(my_b3);
				GameObject my_b4 = GameObject.Find("button_inapp4(Clone)");
				Destroy(my_b4);
				
				GameObject my_r = GameObject.Find("inapp_buy(Clone)");
				Destroy(my_r);
				GameObject my_ex = GameObject.Find("inapp_exit(Clone)");
				Destroy(my_ex);
				GameObject my_back = GameObject.Find("inapp_back(Clone)");
				Destroy(my_back);
			
				GameObject border = GameObject.Find("inapp_border(Clone)");
				Destroy(border);
				
				// The shop prefab, assigned in the Inspector, takes this button's position and
				// rotation.
				Instantiate (shop, transform.position, transform.rotation);
			}
			}
    	}
		
		// The same close sequence runs for the escape key. It is checked outside the touch loop,
		// so it works with no touches. Unity reports the Android back button as escape.
		if(Input.GetKeyUp("escape"))
			{
				GameObject my_b11 = GameObject.Find("button_inapp1(Clone)");
				Destroy(my_b11);
				GameObject my_b21 = GameObject.Find("button_inapp2(Clone)");
				Destroy(my_b21);
				GameObject my_b31 = GameObject.Find("button_inapp3(Clone)");
				Destroy(my_b31);
				GameObject my_b41 = GameObject.Find("button_inapp4(Clone)");
				Destroy(my_b41);
				
				GameObject my_r1 = GameObject.Find("inapp_buy(Clone)");
				Destroy(my_r1);
				GameObject my_ex1 = GameObject.Find("inapp_exit(Clone)");
				Destroy(my_ex1);
				GameObject my_back1 = GameObject.Find("inapp_back(Clone)");
				Destroy(my_back1);
			
				GameObject border1 = GameObject.Find("inapp_border(Clone)");
				Destroy(border1);
				
				Instantiate (shop, transform.position, transform.rotation);
			}
	}
	
    public void OnGUI()
    {
    	GUI.depth = 0;
    	GUI.DrawTexture(new Rect(x, y, width, height), button_image);
    }
}
