/*
 * Draws a shop button near the top-right corner. When in-app purchases are enabled in PlayerPrefs
 * and a touch ends inside the button, it clears the current shop buttons and spawns the in-app
 * purchase screen. Start works out the rectangle once from the screen size. Update hit-tests every
 * touch against the mask rectangle, and OnGUI draws the texture at x, y, width, height.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class button_inapp_script : MonoBehaviour
{
	public Texture2D button_image;
	
	/// <summary>
	/// Position of the touch being tested, with y flipped so that 0 is the top of the screen.
	/// </summary>
	[HideInInspector]
	public float touch_x;
	
	[HideInInspector]
	public float touch_y;
	
	[HideInInspector]
	public float width;
	
	[HideInInspector]
	public float height;
	
	/// <summary>
	/// Hit-test rectangle, which Start sets equal to the drawn rectangle.
	/// </summary>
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
	
	public GameObject button_inapp1;
	
	public GameObject button_inapp2;
	
	public GameObject button_inapp3;
	
	public GameObject button_inapp4;
	
	public GameObject inapp_back;
	
	public GameObject inapp_buy;
	
	public GameObject inapp_exit;
	
	public GameObject inapp_border;
	
	public virtual void Start()
	{
		my_gg = GameObject.Find("gg");
		my_gg_script = my_gg.GetComponent("gg_script") as gg_script;
		// On a 1280x720 screen, width is about 193.9 and height is 72 (integer division, 720/10).
		// x is 1280-290.9=989.1 and y is 79.2, which leaves half a button width between the button
		// and the right edge.
		width = Screen.width / 6.6f;
		height = Screen.height / 10;
		x = Screen.width - width * 1.5f;
		y = height * 1.1f;
		mask_width = width;
		mask_height = height;
		mask_x = x;
		mask_y = y;
		if (mask_width != width)
		{
			float diff_x = mask_width - width;
			mask_x -= diff_x / 2f;
		}
		if (mask_height != height)
		{
			float diff_y = mask_height - height;
			mask_y -= diff_y / 2f;
		}
	}
	
	public virtual void Update()
	{
		if (PlayerPrefs.GetString("inapp_enabled") == "1")
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				touch_x = Input.GetTouch(i).position.x;
				// Touch positions count y from the bottom while GUI rects count from the top, so y
				// is flipped before the test.
				touch_y = Screen.height - Input.GetTouch(i).position.y;
				// The comparisons are strict, so a touch exactly on the border does not count.
				if (touch_x > mask_x && touch_x < (mask_x + mask_width) && touch_y > mask_y && touch_y < (mask_y + mask_height))
				{
					// Acting only on Ended opens the screen on release, once per touch.
					if (Input.GetTouch(i).phase == TouchPhase.Ended)
					{
						// Expects a spawned shop to exist. play_after is zeroed and every entry in
						// all_buttons is destroyed before the eight purchase-screen pieces are
						// spawned at this object's position.
						GameObject shop = GameObject.Find("shop(Clone)");
						shop_script shop_script_instance = shop.GetComponent("shop_script") as shop_script;
						shop_script_instance.play_after = 0;
						for (int q = 0; q < shop_script_instance.all_buttons.Length; q++)
						{
							UnityEngine.Object.Destroy(shop_script_instance.all_buttons[q]);
						}
						UnityEngine.Object.Instantiate(button_inapp1, transform.position, transform.rotation);
						UnityEngine.Object.Instantiate(button_inapp2, transform.position, transform.rotation);
						UnityEngine.Object.Instantiate(button_inapp3, transform.position, transform.rotation);
						UnityEngine.Object.Instantiate(button_inapp4, transform.position, transform.rotation);
						UnityEngine.Object.Instantiate(inapp_buy, transform.position, transform.rotation);
						UnityEngine.Object.Instantiate(inapp_exit, transform.position, transform.rotation);
						UnityEngine.Object.Instantiate(inapp_border, transform.position, transform.rotation);
						UnityEngine.Object.Instantiate(inapp_back, transform.position, transform.rotation);
					}
				}
			}
		}
	}
	
	public virtual void OnGUI()
	{
		GUI.depth = 0;
		GUI.DrawTexture(new Rect(x, y, width, height), button_image);
	}
}
