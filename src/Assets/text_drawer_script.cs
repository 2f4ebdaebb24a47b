using UnityEngine;
/// <summary>
/// Text drawer script
/// for game SHOOT'n'SCROLL 3D
/// for draw text: number_drawer_script's drawing, with english character, ':' and '$'
/// </summary>
public class text_drawer_script : number_drawer_script {
	public text_drawer_script(){
		all_eng_char_img = new Texture2D[38];
	}
	
	// Use this for initialization
	void  Start (){
		all_eng_char_str = new string[]{"0","1","2","3","4","5","6","7","8","9",
			"a","b","c","d","e","f","g","h","i","j","k","l","m","n","o","p","q","r","s","t","u","v","w","x","y","z",":","$"};
	}
}
