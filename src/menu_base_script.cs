/*
 * Draws a full-screen menu background and, in Start, seeds default preferences that other scripts
 * parse. Each default is written only when the stored string is empty, which is also what
 * GetString returns for a missing key, so saved values are kept. inapp_enabled is reset to "0" on
 * every Start. sound_enabled must be numeric because other scripts read it with double.Parse.
 */
using UnityEngine;

[System.Serializable]
public class menu_base_script : MonoBehaviour
{
	public Texture2D image;
	private int sound_verefy;
	private int music_verefy;
	public virtual void  Start()
	{
		PlayerPrefs.SetString("inapp_enabled", "0");
		if (PlayerPrefs.GetString("music_enabled") == System.String.Empty)
		{
			PlayerPrefs.SetString("music_enabled", "1");
		}
		if (PlayerPrefs.GetString("sound_enabled") == System.String.Empty)
		{
			PlayerPrefs.SetString("sound_enabled", "1");
		}
		if (PlayerPrefs.GetString("sens_value") == System.String.Empty)
		{
			PlayerPrefs.SetString("sens_value", "0.6");
		}
		if (PlayerPrefs.GetString("last_completed") == System.String.Empty)
		{
			PlayerPrefs.SetString("last_completed", "0");
		}
		if (PlayerPrefs.GetString("bomb_count") == System.String.Empty)
		{
			PlayerPrefs.SetString("bomb_count", "0");
		}
	}
	
	public virtual void  Update()
	{
	}
	
	public virtual void  OnGUI()
	{
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), this.image);
	}
	
	public virtual void  OnApplicationFocus(bool focus)
	{
	}
	
	public virtual void  Main()
	{
	}
}
