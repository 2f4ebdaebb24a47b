/*
 * On Start, plays this object's AudioSource only if gg's gg_script has sound_enabled set to 1.
 */
using UnityEngine;

public class exp_script : MonoBehaviour
{
	
	GameObject my_gg;
	gg_script my_gg_script;
	
	public virtual void Start ()
	{
		my_gg = GameObject.Find ("gg");
		my_gg_script = my_gg.GetComponent ("gg_script") as gg_script;
		
		if (my_gg_script.sound_enabled == 1)
			audio.Play ();
	}
	
	public virtual void Update ()
	{
	}
}
