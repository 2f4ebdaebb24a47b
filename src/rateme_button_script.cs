/*
 * Draws a centred rating button and opens a store page when a touch inside it ends. The button
 * grows while a touch rests inside a hit area that is slightly larger than the image. Start lays
 * the button out, Update sets scale from the touches, and OnGUI applies scale around the button's
 * centre before drawing.
 */
using UnityEngine;

public class rateme_button_script : MonoBehaviour {

    public Texture2D image, loading;
    [HideInInspector]
    public float touch_x, touch_y, width, height, mask_width, mask_height, x, y, mask_x, mask_y;
    private float scale;
    /// <summary>
    /// Starting at 1 makes the first OnGUI draw the button at normal size.
    /// </summary>
    public rateme_button_script() { scale = 1; }
    public void Start () {
        width = Screen.width / 2.7f;
        height = Screen.height / 5.5f;
        x = Screen.width / 2 - width / 2;
        y = Screen.height * 0.35f;
     
        // The hit area adds 30 pixels to each dimension and is centred, so it reaches 15 pixels
        // beyond every edge.
        mask_width = width + 30;
        mask_height = height + 30;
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
        // With several touches, the last one in the loop decides scale. With no touches, scale
        // keeps its previous value.
        for (i = 0; i < Input.touchCount; i++)
        {
            touch_x = Input.GetTouch(i).position.x;
            touch_y = Screen.height - Input.GetTouch(i).position.y;
            if (touch_x > mask_x && touch_x < mask_x + mask_width && touch_y > mask_y && touch_y < mask_y + mask_height)
            {
                scale = 1.2f;
                if (Input.GetTouch(i).phase == TouchPhase.Ended)
                {
                    // Scale is reset after opening the page so the button returns to its normal
                    // size.
                    Application.OpenURL("market://details?id=com.example.helicoptershooter");
                    scale = 1;
                }
            }
            else
            {
                scale = 1;
            }
        }
    }
    public void OnGUI()
    {
        // GUI.depth orders drawing between OnGUI scripts; a lower depth is drawn on top.
        GUI.depth = 0;
        // This changes GUI.matrix for the rest of this OnGUI call, so the texture grows from its
        // centre. At 1.2, a 300-wide button spans 360.
        GUIUtility.ScaleAroundPivot(new Vector2(scale, scale), new Vector2((x + width / 2), (y + height / 2)));
        
        GUI.DrawTexture(new Rect(x, y, width, height), image);
    }

    public void Main() { }
}
