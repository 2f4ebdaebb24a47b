/*
 * Flashes a full-screen blood texture whenever the "gg" object's hp changes while it is below 100,
 * unless a "bomb3(Clone)" object exists. Update restarts and fades the overlay alpha in draw;
 * OnGUI paints with it.
 */
using UnityEngine;

public class blood_screen_script : MonoBehaviour {
	
	public Texture2D blood_screen;
	
	private GameObject my_gg;
	private gg_script my_gg_script;
	
	private float pre_hp;
	private float draw;
	private float alpha = 1;
	
	public virtual void Start (){
		my_gg = GameObject.Find("gg");
		my_gg_script = (gg_script)my_gg.GetComponent("gg_script");
		pre_hp = my_gg_script.hp;
	}
	public virtual void Update (){
		if(my_gg_script.hp != pre_hp){
			if(!(my_gg_script.hp>=100)){
				GameObject anyattack = GameObject.Find("bomb3(Clone)");
				if(anyattack==null) draw = 1; 
				pre_hp = my_gg_script.hp;
			}
		}
		
		
		if(draw>0){
			// The fade per frame is ceil(hp)/700. At hp 70 that is 0.1, so the overlay lasts ten
			// frames; lower hp fades more slowly.
			draw = draw - Mathf.Ceil(my_gg_script.hp)/700;
		}
	}
	
	public virtual void OnGUI (){
		
		if(draw>0){
			GUI.color = new Color(1, 1 , 1 , draw);
			GUI.DrawTexture(new Rect(0, 0 ,  Screen.width ,  Screen.height) , blood_screen);
		}
	}
	
	public virtual void pause (){
		enabled = false;
	}
	
	public virtual void play (){
		enabled = true;
	}
}
