/*
 * Draws the backdrop of the rating screen. While back_rateme_script's draw_unlock is 0 it shows
 * two text images; otherwise it shows a single centred unlock image. Awake computes the layout
 * once from the screen size. Start finds the script on "back_rateme", which OnGUI checks on every
 * call.
 */
using UnityEngine;

public class rateme_back_script : MonoBehaviour {

    public Texture2D image, text1, text2, unlock_image;
    private float text1_width, text1_height, text1_x, text1_y, text2_width, text2_height, text2_x, text2_y, unlock_width, unlock_height, unlock_x, unlock_y;
    private back_rateme_script my_play_script;
    public void Awake()
    {
        // On a 1000x800 screen, text1 is 700x80 at (150,160), text2 is placed at the same x and at
        // y 440, and the unlock image is 700x280 at (150,260).
        text1_width = Screen.width * 0.7f;
        text1_height = Screen.height * 0.1f;
        text1_x = Screen.width / 2 - text1_width / 2;
        text1_y = Screen.height * 0.2f;

        text2_width = Screen.width * 0.7f;
        text2_height = Screen.height * 0.1f;
        // This centres text2 using text1_width, which has the same value as text2_width, so the
        // two lines align.
        text2_x = Screen.width / 2 - text1_width / 2;
        text2_y = Screen.height * 0.55f;

        unlock_width = Screen.width * 0.7f;
        unlock_height = Screen.height * 0.35f;
        unlock_x = Screen.width / 2 - unlock_width / 2;
        unlock_y = Screen.height / 2 - unlock_height / 2;


    }
	public void Start () {
        my_play_script = GameObject.Find("back_rateme").GetComponent("back_rateme_script") as back_rateme_script;
	}
	
	public void Update () {
	
	}

    public void OnGUI() {
        // The full-screen image is drawn first in both branches, so the other images are drawn
        // over it.
        if (my_play_script.draw_unlock == 0)
        {
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), image);
            GUI.DrawTexture(new Rect(text1_x, text1_y, text1_width, text1_height), text1);
            GUI.DrawTexture(new Rect(text2_x, text2_y, text2_width, text2_height), text2);

        }
        else
        {
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), image);
            GUI.DrawTexture(new Rect(unlock_x, unlock_y, unlock_width, unlock_height), unlock_image);
        }
    }
    public void Main() { }
}
