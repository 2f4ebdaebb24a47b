/*
 * Draws the mission menu background and loads and refreshes a smart banner ad at the bottom right.
 * It also spawns a ten-dot pointer whose current dot mirrors mission_selecter's current_mission,
 * looked up by name on every Update.
 */
using UnityEngine;

[System.Serializable]
public class menu_mission_script : MonoBehaviour {
public Texture2D image;

private pointer_script my_pointer_script;

public GameObject pointer;

public menu_mission_script(){
}

public virtual void Start ()
{
        AdmobAd.Instance().LoadBannerAd( AdmobAd.BannerAdType.SmartBanner, AdmobAd.AdLayout.BottomRight, true);
        AdmobAd.Instance().RefreshBannerAd(); // Show banner
	
my_pointer_script = (Instantiate (pointer, this.transform.position, this.transform.rotation) as GameObject).GetComponent("pointer_script") as pointer_script;

my_pointer_script.width = Screen.width/20;
my_pointer_script.height = Screen.height/33;
my_pointer_script.total_points = 10;
// Ten dots of a twentieth of the width fill half the screen: on 1280 wide each is 64, the row 640,
// and x is 640 - 320 = 320.
my_pointer_script.x = Screen.width/2 - (my_pointer_script.total_points*my_pointer_script.width)/2;
my_pointer_script.y = Screen.height * 0.47f;

}

public virtual void Update (){
GameObject mission_selecter= GameObject.Find("mission_selecter"); //find object mission_selecter;
mission_selecter_script my_mission_selecter_script = mission_selecter.GetComponent("mission_selecter_script") as  mission_selecter_script; //get script mission_selecter;
my_pointer_script.curr_point = my_mission_selecter_script.current_mission;

}

public virtual void OnGUI(){
GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), image);
}
public virtual void Main(){
}
}//end of class
