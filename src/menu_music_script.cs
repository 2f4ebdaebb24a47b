/*
 * Keeps a single menu music object. The only tagged instance survives scene loads and plays if
 * music_enabled parses to 1, while any duplicate found at start destroys itself.
 */
using UnityEngine;
using UnityScript.Lang;

public class menu_music_script : MonoBehaviour 
{
	public AudioClip mus;
	
	public virtual void Start() 
	{
		GameObject[] object_music = GameObject.FindGameObjectsWithTag("menu_music_obj");
		
		if (object_music.Length==1)
		{
			if (UnityBuiltins.parseFloat(PlayerPrefs.GetString("music_enabled"))==1)
					audio.Play();
			
			DontDestroyOnLoad(transform.gameObject);
		} else {
			Destroy(this.gameObject);
		}
	}
	
	public virtual void Update() 
	{
	}
	
	public virtual void Main(){
	}
}
