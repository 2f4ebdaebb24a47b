/*
 * Draws a wide rocket button with a level indicator, and when a touch begins inside its mask area,
 * points the shared button border at this button. Start fetches the gg object's script, and OnGUI
 * then uses its rocket_level as an index into all_scalers, so rocket_level must stay within 0 to
 * 4.
 */
using UnityEngine;

[System.Serializable]
public class button_rocket_script : MonoBehaviour
{
 public Texture2D[] all_scalers = new Texture2D[5];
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

 public virtual void Start()
 {
  my_gg = GameObject.Find("gg");
  my_gg_script = my_gg.GetComponent("gg_script") as gg_script;

  // Some sizes use integer division: with a screen height of 800, height is 100 and y is 114 * 3 +
  // 48 = 390.
  width = Screen.width * 0.95f;
  height = Screen.height / 8;
  x = (Screen.width - width) / 2;
  y = Screen.height / 7 * 3 + Screen.height * 0.06f;

  mask_width = width;
  mask_height = height;
  mask_x = x;
  mask_y = y;

  // The mask is copied from the button rect, so these branches only act if the mask is resized; a
  // mask of another size is centered on the button by shifting it half the difference.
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

 public virtual void Update()
 {
  int i;
  i = 0;
  while (i < Input.touchCount)
  {
   touch_x = Input.GetTouch(i).position.x;
   // Touch y counts up from the bottom of the screen and GUI y counts down from the top, so y is
   // flipped before the hit test.
   touch_y = Screen.height - Input.GetTouch(i).position.y;
   if ((touch_x > mask_x) && (touch_x < mask_x + mask_width) && (touch_y > mask_y) && (touch_y < mask_y + mask_height))
   {
    if (Input.GetTouch(i).phase == TouchPhase.Began)
    {
     GameObject my_button_border = GameObject.Find("button_border(Clone)");
     button_border_script my_button_border_script = my_button_border.GetComponent("button_border_script") as button_border_script;
     my_button_border_script.curr_select = "rocket";
     my_button_border_script.my_x = x;
     my_button_border_script.my_y = y;
    }
   }
   i++;
  }
 }

 public virtual void OnGUI()
 {
  GUI.depth = 0;
  GUI.DrawTexture(new Rect(x, y, width, height), button_image);
  GUI.DrawTexture(new Rect(x + width - width / 3.5f, y + height / 4, width / 4, height / 2), all_scalers[my_gg_script.rocket_level]);
 }
}
