using UnityEngine;
/// <summary>
/// admob ad interstitial script between levels
/// for game SHOOT'n'SCROLL 3D
/// </summary>
public class ad_admob_script : MonoBehaviour {
	public Texture2D back;
	// Use this for initialization
	void  Start (){
	
	}
	
	// Update is called once per frame
	void  Update (){
		
	}
	
	void  OnGUI (){		
		// The backdrop is stretched over the whole screen, so its aspect ratio is not kept.
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), back);
	}
}
