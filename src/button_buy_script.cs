/*
 * Draws a buy button centred near the bottom of the screen and, when a touch lifts inside it,
 * spends the player's money on whichever upgrade the border object currently marks. Start sizes
 * the button from the screen and caches the gg_script that holds money, upgrade levels and the
 * sound setting. Update reads touches and applies the purchase, and OnGUI draws the texture at the
 * same rectangle the hit test uses. The selection comes from curr_select on the
 * "button_border(Clone)" object, which the category buttons set when tapped. When funds fall short
 * and in-app purchases are enabled, the shop's buttons are destroyed and the in-app panel objects
 * are spawned instead.
 */
using UnityEngine;

[System.Serializable]

public class button_buy_script : MonoBehaviour 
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
	public AudioClip sound_buy;
	private GameObject my_shop;
	private shop_script my_shop_script;
	/// <summary>
	/// Loop counter kept as a field and reused by each of the shop-clearing loops below.
	/// </summary>
	private int arr; 
	/// <summary>
	/// Prefabs making up the in-app panel; all eight are cloned at this object's position and
	/// rotation when a purchase can't be paid for.
	/// </summary>
	public GameObject button_inapp1; 
	public GameObject button_inapp2;
	public GameObject button_inapp3;
	public GameObject button_inapp4;
	
	public GameObject inapp_buy;
	public GameObject inapp_exit;
	public GameObject inapp_border;
	public GameObject inapp_back;
	
	public void Start() //Initialise (instantiating our game logic instance).
	{
		// gg must exist in the scene when Start runs, since every purchase reads and writes money
		// and levels through my_gg_script.
		my_gg = GameObject.Find("gg");
		my_gg_script = my_gg.GetComponent("gg_script") as gg_script;
		
		//UserInterface initial sizes (width & height) & positions (x, y)
		width = Screen.width / 3.5f;
		// Screen.height / 10 is integer division, so the height is truncated to whole pixels
		// before becoming a float; e.g. 1285 / 10 gives 128.
		height = Screen.height / 10;
		
		// Centres the button horizontally; on a 720-wide screen width is about 205.7 and x about
		// 257.1.
		x = Screen.width / 2 - width / 2;
		// y is a GUI coordinate measured from the top, so 0.89 places the top edge near the bottom
		// of the screen.
		y = Screen.height * 0.89f;
		
		//"Make a MASK (invisible object) to make touching sensitive area as great as i want it to be"
		mask_width = width;
		mask_height = height;
		mask_x = x;
		mask_y = y;
		
		// If the mask is given a different size, these shift it so it stays centred on the button;
		// e.g. a mask 20 px wider than the button moves 10 px left.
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
			// Touch positions count y from the bottom while GUI rectangles count from the top, so
			// y is flipped before comparing against mask_y.
			touch_y = Screen.height - Input.GetTouch(i).position.y;
			
			// Strict comparisons exclude the mask's edges, so a touch exactly on mask_x or mask_x
			// + mask_width does not count.
			if (!(touch_x <= mask_x || touch_x >= mask_x + mask_width)) //Is within the borders of the invisible object rectangle (X axis)...
			{
				if (!(touch_y <= mask_y || touch_y >= mask_y + mask_height)) //Is within the borders of the invisible object rectangle (Y axis)...
				{				
					// Acts when the finger lifts, not when it lands; each ended touch inside the
					// mask in the same frame runs the purchase again.
					if (Input.GetTouch(i).phase == TouchPhase.Ended) //Player TOUCHES item.
					{
						// The border object must exist. Its curr_select string decides which
						// upgrade is bought and must match one of the five literals below exactly,
						// or the tap does nothing.
						var clone_border = GameObject.Find("button_border(Clone)");
						var clone_border_script = clone_border.GetComponent("button_border_script") as button_border_script;
					
					if (clone_border_script.curr_select == "reload") 
					{		
						// Reload, rocket, life and cannon cost 1000. Money is only deducted when
						// the level is below 4, so at the cap a tap does nothing even with enough
						// money, and the in-app panel is not shown either.
						if (my_gg_script.money >= 1000) 
							{
								// Levels stop at 4. The category buttons index their five-entry
								// all_scalers arrays with these levels, so 4 is the highest index
								// those arrays hold.
								if (my_gg_script.reload_level < 4)
									{
										my_gg_script.reload_level = my_gg_script.reload_level + 1;
										my_gg_script.money = my_gg_script.money - 1000;
										// The purchase sound plays only when sound_enabled is
										// exactly 1, as a one-shot clip at this object's position.
										if (my_gg_script.sound_enabled == 1)
											AudioSource.PlayClipAtPoint(sound_buy, transform.position);
									}
							} 
						else 
							{
								// Short of funds, the in-app panel opens only when the stored
								// preference string is "1". Any other value, including an unset
								// key, leaves the tap with no effect.
								if (PlayerPrefs.GetString("inapp_enabled") == "1")
								{
									my_shop = GameObject.Find("shop(Clone)");
									my_shop_script = my_shop.GetComponent("shop_script") as shop_script;
									
									my_shop_script.play_after = 0;
									
									// Destroys every object listed in the shop's all_buttons,
									// clearing the upgrade screen so the in-app panel replaces it.
									for (arr = 0; arr < my_shop_script.all_buttons.Length; arr++)
											Destroy(my_shop_script.all_buttons[arr]);
									
									// The eight panel objects are cloned at this button's position
									// and rotation.
									Instantiate(button_inapp1, transform.position, transform.rotation);
									Instantiate(button_inapp2, transform.position, transform.rotation);
									Instantiate(button_inapp3, transform.position, transform.rotation);
									Instantiate(button_inapp4, transform.position, transform.rotation);
									Instantiate(inapp_buy, transform.position, transform.rotation);
									Instantiate(inapp_exit, transform.position, transform.rotation);
									Instantiate(inapp_border, transform.position, transform.rotation);
									Instantiate(inapp_back, transform.position, transform.rotation);
									
									
								}
							}
					}
					
					// Same flow as reload, applied to rocket_level.
					if (clone_border_script.curr_select == "rocket") 
					{		
						if (my_gg_script.money >= 1000) 
							{
								if (my_gg_script.rocket_level < 4)
									{
										my_gg_script.rocket_level = my_gg_script.rocket_level + 1;
										my_gg_script.money = my_gg_script.money - 1000;
										if (my_gg_script.sound_enabled == 1)
											AudioSource.PlayClipAtPoint(sound_buy, transform.position);
									}
							} 
						else 
							{
								if (PlayerPrefs.GetString("inapp_enabled") == "1")
								{
									my_shop = GameObject.Find("shop(Clone)");
									my_shop_script = my_shop.GetComponent("shop_script") as shop_script;
									
									my_shop_script.play_after = 0;
									
									for (arr = 0; arr < my_shop_script.all_buttons.Length; arr++)
											Destroy(my_shop_script.all_buttons[arr]);
									
									Instantiate(button_inapp1, transform.position, transform.rotation);
									Instantiate(button_inapp2, transform.position, transform.rotation);
									Instantiate(button_inapp3, transform.position, transform.rotation);
									Instantiate(button_inapp4, transform.position, transform.rotation);
									Instantiate(inapp_buy, transform.position, transform.rotation);
									Instantiate(inapp_exit, transform.position, transform.rotation);
									Instantiate(inapp_border, transform.position, transform.rotation);
									Instantiate(inapp_back, transform.position, transform.rotation);
								}
							}
					}
					
					// Same flow as reload, applied to life_level, which the life button's scaler
					// displays.
					if (clone_border_script.curr_select == "life") 
					{		
						if (my_gg_script.money >= 1000) 
							{
								if (my_gg_script.life_level < 4)
									{
										my_gg_script.life_level = my_gg_script.life_level + 1;
										my_gg_script.money = my_gg_script.money - 1000;
										if (my_gg_script.sound_enabled == 1)
											AudioSource.PlayClipAtPoint(sound_buy, transform.position);
									}
							} 
						else 
							{
								if (PlayerPrefs.GetString("inapp_enabled") == "1")
								{
									my_shop = GameObject.Find("shop(Clone)");
									my_shop_script = my_shop.GetComponent("shop_script") as shop_script;
									
									my_shop_script.play_after = 0;
									
									for (arr = 0; arr < my_shop_script.all_buttons.Length; arr++)
											Destroy(my_shop_script.all_buttons[arr]);
									
									Instantiate(button_inapp1, transform.position, transform.rotation);
									Instantiate(button_inapp2, transform.position, transform.rotation);
									Instantiate(button_inapp3, transform.position, transform.rotation);
									Instantiate(button_inapp4, transform.position, transform.rotation);
									Instantiate(inapp_buy, transform.position, transform.rotation);
									Instantiate(inapp_exit, transform.position, transform.rotation);
									Instantiate(inapp_border, transform.position, transform.rotation);
									Instantiate(inapp_back, transform.position, transform.rotation);
								}
							}
					}
					
					// Bomb is the one upgrade priced at 500, and both its check and its deduction
					// use that amount.
					if (clone_border_script.curr_select == "bomb") 
					{		
						if (my_gg_script.money >= 500) 
							{
								if (my_gg_script.bomb_level < 4)
									{
										my_gg_script.bomb_level = my_gg_script.bomb_level + 1;
										my_gg_script.money = my_gg_script.money - 500;
										if (my_gg_script.sound_enabled == 1)
											AudioSource.PlayClipAtPoint(sound_buy, transform.position);
									}
							} 
						else 
							{
								if (PlayerPrefs.GetString("inapp_enabled") == "1")
								{
									my_shop = GameObject.Find("shop(Clone)");
									my_shop_script = my_shop.GetComponent("shop_script") as shop_script;
									
									my_shop_script.play_after = 0;
									
									for (arr = 0; arr < my_shop_script.all_buttons.Length; arr++)
											Destroy(my_shop_script.all_buttons[arr]);
									
									Instantiate(button_inapp1, transform.position, transform.rotation);
									Instantiate(button_inapp2, transform.position, transform.rotation);
									Instantiate(button_inapp3, transform.position, transform.rotation);
									Instantiate(button_inapp4, transform.position, transform.rotation);
									Instantiate(inapp_buy, transform.position, transform.rotation);
									Instantiate(inapp_exit, transform.position, transform.rotation);
									Instantiate(inapp_border, transform.position, transform.rotation);
									Instantiate(inapp_back, transform.position, transform.rotation);
								}
							}
					}
					
					// The cannon selection upgrades weapon_level, the level the cannon button's
					// scaler displays.
					if (clone_border_script.curr_select == "cannon") 
					{		
						if (my_gg_script.money >= 1000) 
							{
								if (my_gg_script.weapon_level < 4)
									{
										my_gg_script.weapon_level = my_gg_script.weapon_level + 1;
										my_gg_script.money = my_gg_script.money - 1000;
										if (my_gg_script.sound_enabled == 1)
											AudioSource.PlayClipAtPoint(sound_buy, transform.position);
									}
							} 
						else 
							{
								if (PlayerPrefs.GetString("inapp_enabled") == "1")
								{
									my_shop = GameObject.Find("shop(Clone)");
									my_shop_script = my_shop.GetComponent("shop_script") as shop_script;
									
									my_shop_script.play_after = 0;
									
									for (arr = 0; arr < my_shop_script.all_buttons.Length; arr++)
											Destroy(my_shop_script.all_buttons[arr]);
									
									Instantiate(button_inapp1, transform.position, transform.rotation);
									Instantiate(button_inapp2, transform.position, transform.rotation);
									Instantiate(button_inapp3, transform.position, transform.rotation);
									Instantiate(button_inapp4, transform.position, transform.rotation);
									Instantiate(inapp_buy, transform.position, transform.rotation);
									Instantiate(inapp_exit, transform.position, transform.rotation);
									Instantiate(inapp_border, transform.position, transform.rotation);
									Instantiate(inapp_back, transform.position, transform.rotation);
								}
							}
					 }					
					}				
				}
			}
		}
	}
	
	/// <summary>
	/// Runs for each GUI event and redraws the button at the rectangle computed in Start, which is
	/// also the hit area as long as the mask matches it.
	/// </summary>
	public void OnGUI()
	{	
		GUI.depth = 0; //Set draw depth to implement draw order.
		
		//Pic (button_image, x, y, width, height)
		GUI.DrawTexture(new Rect(x, y, width, height), button_image);
	}
}
