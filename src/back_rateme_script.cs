/*
 * Draws a back button in the lower right corner and responds to a tap on it or to the Escape key.
 * A tap counts only when the finger lifts inside a hit area that is larger than the drawn image.
 * The first exit after "game_completed" is "1" sets draw_unlock, removes the "rateme_button"
 * object and stores "one_unlock". Every later exit loads "menu_base" when "last_completed" is
 * "10", or "menu_mission" otherwise. rateme_back_script reads draw_unlock to decide which screen
 * to show.
 */
using UnityEngine;

public class back_rateme_script : MonoBehaviour {

    public Texture2D button_image;
    [HideInInspector]
    public float touch_x, touch_y, width, height, mask_width, mask_height, x, y, mask_x, mask_y;
    public int draw_unlock;
    public void Start()
    {
        // The button is sized from the screen. On a 1300x900 screen it is 200x100, so x is
        // 1300-400=900 and y is 900-120=780.
        width = Screen.width / 6.5f;
        height = Screen.height / 9;
        x = Screen.width - width * 2;
        y = Screen.height - height * 1.2f;


        // The hit area adds 100 pixels to each dimension and is centred on the button by the two
        // blocks below. With the numbers above, mask_x becomes 850 and mask_y becomes 730.
        mask_width = width + 100;
        mask_height = height + 100;
        mask_x = x;
        mask_y = y;
        if (mask_width != width)
        {
            float mask_for_width = mask_width - width;
            mask_x -= mask_for_width / 2;
        }
        if (mask_height != height)
        {
            float mask_for_height = mask_height - height;
            mask_y -= mask_for_height / 2;
        }
        
       
        
    }
    public void Update()
    {

        int i;
        for (i = 0; i < Input.touchCount; i++)
        {
            touch_x = Input.GetTouch(i).position.x;
            // Touch positions count y from the bottom and GUI rects count from the top, so y is
            // flipped before it is compared with the mask.
            touch_y = Screen.height - Input.GetTouch(i).position.y;
            if (touch_x > mask_x && touch_x < mask_x + mask_width && touch_y > mask_y && touch_y < mask_y + mask_height )
            {
                
                // The action happens only on the frame the finger lifts; holding a finger inside
                // the area does nothing.
                if (Input.GetTouch(i).phase == TouchPhase.Ended)
                {
                    // An unset key reads as an empty string, so this branch runs once. After
                    // "one_unlock" is stored, later exits fall through to the menu loads.
                    if (PlayerPrefs.GetString("game_completed") == "1" && PlayerPrefs.GetString("one_unlock") == string.Empty)
                    {
                        draw_unlock = 1;
                        Destroy(GameObject.Find("rateme_button"));
                        PlayerPrefs.SetString("one_unlock", "1");
                    }
                    else if (PlayerPrefs.GetString("last_completed") == "10")
                        Application.LoadLevel("menu_base");
                    else
                        Application.LoadLevel("menu_mission");
                   

                }
            }
            }

        // This repeats the tap logic exactly, so any change to it must be made in both places.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (PlayerPrefs.GetString("game_completed") == "1" && PlayerPrefs.GetString("one_unlock") == string.Empty)
            {
                draw_unlock = 1;
                Destroy(GameObject.Find("rateme_button"));
                PlayerPrefs.SetString("one_unlock", "1");
            }
            else if (PlayerPrefs.GetString("last_completed") == "10")
                Application.LoadLevel("menu_base");
            else
                Application.LoadLevel("menu_mission");
           
        }
    }
    public void OnGUI()
    {

        GUI.DrawTexture(new Rect(x, y, width, height), button_image);

    }
    public void Main() { }
}
