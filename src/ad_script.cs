/*
 * Stretches back_image over the whole screen on every GUI pass, at whatever the current screen
 * size is.
 */
using UnityEngine;

[System.Serializable]
public class ad_script : MonoBehaviour
{
	public Texture2D back_image;
	public virtual void  Start()
	{
	}
	
	public virtual void  Update()
	{
	}
	
	public virtual void  OnGUI()
	{
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), this.back_image);
	}
	
	public virtual void  Main()
	{
	}
}
