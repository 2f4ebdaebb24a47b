/*
 * Draws a string of digits as textures. Update rebuilds a cache of glyph positions and images only
 * when text differs from the last text laid out, and OnGUI draws the cached glyphs every frame. A
 * "*" starts a new line back at x, a space advances one slot, and any other non-digit character is
 * skipped.
 */
using UnityEngine;
/// <summary>
/// Number drawer script
/// for game SHOOT'n'SCROLL 3D
/// for draw number and english character
/// </summary>
public class number_drawer_script : MonoBehaviour {
	public Texture2D[] all_eng_char_img = new Texture2D[10];
	public string[] all_eng_char_str;
	public string text = "hello";
	private string pre_text;
	private int i;
	private int i2;
	public float x = 300;
	public float y = 300;
	public int char_width = 30;
	public int char_height = 30;
	public int char_space_w = 30;
	public int char_space_h = 30;
	private int step;
	private int curr_x;
	private int curr_y;
	/// <summary>
	/// The cache holds at most 100 glyphs. step counts how many entries are valid.
	/// </summary>
	private int[] ceche_x = new int[100];
	private int[] ceche_y = new int[100];
	private Texture2D[] ceche_img = new Texture2D[100];
	
	// Use this for initialization
	void  Start (){	
		all_eng_char_str = new string[]{"0","1","2","3","4","5","6","7","8","9"};	
	}
	
	// Update is called once per frame
	//--update--
	void  Update (){
		if(pre_text != text)
		{
			curr_x = (int)x;
			curr_y = (int)y;
			step = 0;
			for(i = 0; i < text.Length; i ++)
			{
				if(text.Substring(i,1) == "*") // go down
				{
					curr_x = (int)x;
					curr_y += char_space_h;
				}				
				if(text.Substring(i,1) == " ") // space			
				curr_x += char_space_w;			
				for(i2 = 0; i2 < all_eng_char_str.Length; i2 ++)
				{
					if(text.Substring(i,1) == all_eng_char_str[i2])
					{
						ceche_x[step] = curr_x;
						ceche_y[step] = curr_y;
						ceche_img[step] = all_eng_char_img[i2];
						step ++;
						curr_x += char_space_w;
						// The glyph "1" sits at index 1, and after it the cursor moves back half a
						// slot. With char_space_w at 30, the next glyph starts 15 further right
						// instead of 30.
						if(i2 == 18 || i2 == 1)
						{
							curr_x -= char_space_w/2;
						}
					}
				}			
			}
			pre_text = text;
		}
	}
	//--draw--
	void  OnGUI (){
		GUI.depth = -10;		
		for(i = 0; i < step; i ++){
		GUI.DrawTexture(new Rect(ceche_x[i],ceche_y[i],char_width,char_height),ceche_img[i]);		}		
	}
}
