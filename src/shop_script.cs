/*
 * Opens the shop as a paused overlay. Start hides the screen GUI, plays the shop sound if sound is
 * enabled, freezes time and sends "pause" to the objects present. It then spawns the border,
 * upgrade, buy, exit, text and in-app objects and records them in all_buttons. While open, the
 * money label is refreshed every frame and a full-screen background is drawn. On destruction the
 * pause is undone unless play_after has been changed from 1.
 */
using UnityEngine;

[System.Serializable]
public class shop_script : MonoBehaviour
{
 public Texture2D image;
 GameObject[] all_obj;
 public GameObject[] all_buttons = new GameObject[12];
 GameObject curr_obj;
 public GUIStyle my_font;
 public GameObject button_border;
 public GameObject button_inapp;
 public GameObject button_reload;
 public GameObject button_cannon;
 public GameObject button_rocket;
 public GameObject button_life;
 public GameObject button_bomb;
 public GameObject button_buy;
 public GameObject button_exit;

 public GameObject text_drawer;
 private text_drawer_script my_text_drawer_script;

 private GameObject my_gg;
 private gg_script my_gg_script;

 private button_border_script my_button_border_script;

 private GameObject screen_gui;
 private screen_gui_script screen_gui_script;

 public int play_after = 1;

 public virtual void Start()
 {
  screen_gui = GameObject.Find("screen_gui");
  this.screen_gui_script = screen_gui.GetComponent("screen_gui_script") as screen_gui_script;
  this.screen_gui_script.draw_gui = 0;
  my_gg = GameObject.Find("gg");
  my_gg_script = my_gg.GetComponent("gg_script") as gg_script;
  if (my_gg_script.sound_enabled == 1) audio.Play();
  // Freezing time stops time-driven motion, but Update and OnGUI keep running, so the money label
  // still refreshes.
  Time.timeScale = 0;
  // Only objects that exist at this point get the pause message, so the buttons created below
  // never receive it; pause_controller is skipped, and objects without a pause method are ignored.
  all_obj = FindObjectsOfType(typeof(GameObject)) as GameObject[];
  int i;
  i = 0;
  while (i < all_obj.Length)
  {
   curr_obj = all_obj[i];
   if (curr_obj.name != "pause_controller")
   curr_obj.SendMessage("pause", SendMessageOptions.DontRequireReceiver);
   i++;
  }

  all_buttons[0] = Instantiate(button_border, transform.position, transform.rotation) as GameObject;
  my_button_border_script = all_buttons[0].GetComponent("button_border_script") as button_border_script;
  all_buttons[1] = Instantiate(button_reload, transform.position, transform.rotation) as GameObject;
  all_buttons[2] = Instantiate(button_cannon, transform.position, transform.rotation) as GameObject;
  all_buttons[3] = Instantiate(button_rocket, transform.position, transform.rotation) as GameObject;
  all_buttons[4] = Instantiate(button_life, transform.position, transform.rotation) as GameObject;
  all_buttons[5] = Instantiate(button_bomb, transform.position, transform.rotation) as GameObject;
  all_buttons[6] = Instantiate(button_buy, transform.position, transform.rotation) as GameObject;
  all_buttons[7] = Instantiate(button_exit, transform.position, transform.rotation) as GameObject;
  // The array gathers every shop-related object, including this shop itself and, at index 10, the
  // zeppelin, which is null if none exists.
  all_buttons[8] = this.gameObject;

  all_buttons[9] = Instantiate(text_drawer, transform.position, transform.rotation) as GameObject;
  my_text_drawer_script = all_buttons[9].GetComponent("text_drawer_script") as text_drawer_script;
  my_text_drawer_script.x = Screen.width * 0.2f;
  my_text_drawer_script.y = Screen.height * 0.135f;
  // These use integer division: on a screen 480 pixels wide, the spacing is 24 and each character
  // is 30 wide.
  my_text_drawer_script.char_space_w = Screen.width / 20;
  my_text_drawer_script.char_width = Screen.width / 16;
  my_text_drawer_script.char_height = Screen.height / 16;

  all_buttons[10] = GameObject.Find("zeppelin(Clone)");

  all_buttons[11] = Instantiate(button_inapp, transform.position, transform.rotation) as GameObject;
 }

 public virtual void Update()
 {
  my_text_drawer_script.text = my_gg_script.money + " $*";
 }

 public virtual void OnGUI()
 {
  // Depth 1 draws behind the buttons at depth 0, so the background sits under them.
  GUI.depth = 1;
  GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), image);
 }

 public virtual void OnDestroy()
 {
  // With play_after at its default of 1, closing the shop restores the GUI, time and every paused
  // object; with any other value the game stays frozen after the shop closes.
  if (play_after == 1)
  {
   this.screen_gui_script.draw_gui = 1;
   Time.timeScale = 1;
   all_obj = FindObjectsOfType(typeof(GameObject)) as GameObject[];
   int i;
   i = 0;
   while (i < all_obj.Length)
   {
    curr_obj = all_obj[i];
    if (curr_obj.name != "pause_controller")
    curr_obj.SendMessage("play", SendMessageOptions.DontRequireReceiver);
    i++;
   }
  }
 }
}
