/*
 * Draws the image texture stretched over the full screen on every GUI pass, behind lower-depth
 * GUI.
 */
using UnityEngine;

public class back_mode_back_script : MonoBehaviour 
{
	public Texture2D image;
	
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
		
	}
	
	public virtual void OnGUI()
	{
		GUI.depth = 10;
		GUI.DrawTexture(new Rect (0,0,Screen.width,Screen.height), image);
	}
	

	public virtual void Main(){

	}
}
