/*
 * Credits in-app purchases. When buy_id is set from elsewhere, Update plays a purchase sound, adds
 * points to money on the gg object's gg_script according to the product id, saves money to
 * PlayerPrefs and clears buy_id.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// Pause controller script
/// for game SHOOT'n'SCROLL 3D
/// </summary>
public class pause_controller : MonoBehaviour {
	private GameObject[] all_obj;
	private GameObject curr_obj;
	private int pause;
	public GameObject shop;
	private int step;
	private gg_script my_gg_script;
	public string buy_id;
	public AudioClip sound_buy;
	// Use this for initialization
	void  Start (){
		my_gg_script = GameObject.Find("gg").GetComponent("gg_script") as gg_script;
	}
	
	// Update is called once per frame
	void  Update (){
		// Clearing buy_id afterwards means each purchase is credited once. An id that matches none
		// of the four checks still plays the sound and is cleared, with no credit.
		if(buy_id != string.Empty){
			print("purshase_OK_ID: " + buy_id);
			AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("sound_inapp"), transform.position);
			gg_script temp_script = GameObject.Find("gg").GetComponent("gg_script") as gg_script;
			if(buy_id == "com.fenririo.shootnscroll3d.5000_points"){
				temp_script.money += 5000;
			}
			if(buy_id == "com.fenririo.shootnscroll3d.15000_points"){
				temp_script.money += 15000;
			}
			if(buy_id == "com.fenririo.shootnscroll3d.30000_points"){
				temp_script.money += 30000;
			}
			if(buy_id == "com.fenririo.shootnscroll3d.80000_points"){
				temp_script.money += 100000;
			}						
			Dictionary<string, string> dict = new Dictionary<string, string>();
			dict.Add("inapID", buy_id);
			buy_id = string.Empty;
			PlayerPrefs.SetString("money",temp_script.money.ToString());
		}
	}
}
