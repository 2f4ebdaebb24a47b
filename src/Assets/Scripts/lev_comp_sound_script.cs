/*
 * Plays this object's AudioSource once at start, but only if the "gg" object's sound_enabled is 1.
 */
using UnityEngine;

public class lev_comp_sound_script : MonoBehaviour {
	private GameObject my_gg;
	private gg_script my_gg_script;
	
	
	public virtual void Start (){
		my_gg = GameObject.Find("gg");
		my_gg_script = my_gg.GetComponent("gg_script") as gg_script;
		
		if(my_gg_script.sound_enabled == 1) audio.Play();
	}
	public virtual void Update (){
		
	}
	
	public virtual void pause (){
		enabled=false;
	}
	
	public virtual void play (){
		enabled=true;
	}
}
