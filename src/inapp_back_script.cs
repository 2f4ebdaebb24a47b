//inapp_back_script

using UnityEngine;

/// <summary>
/// Full-screen background for the in-app screen. It spawns and owns a text drawer that shows the
/// player's money.
/// </summary>
[System.Serializable]
public class inapp_back_script : MonoBehaviour
{
    public Texture2D image;
    
    //money text
    public GameObject text_drawer;
    private text_drawer_script my_text_drawer_script;
    
    private gg_script my_gg_script;
    
    public void Start()
    {
		GameObject new_text = (GameObject)Instantiate (text_drawer, transform.position, transform.rotation);
        my_text_drawer_script = new_text.GetComponent("text_drawer_script") as text_drawer_script;
		// Text starts 20% across and 13.5% down. Integer division makes the character sizes whole
		// pixels, e.g. 1080/20 = 54.
		my_text_drawer_script.x = Screen.width*0.2f;
		my_text_drawer_script.y = Screen.height*0.135f;
		my_text_drawer_script.char_space_w = Screen.width/20;
		my_text_drawer_script.char_width = Screen.width/16;
		my_text_drawer_script.char_height = Screen.height/16;

		my_gg_script = GameObject.Find("gg").GetComponent("gg_script") as gg_script;
    }
	
	public void Update () 
	{
		// Rebuilt every frame, so the shown amount follows money without any notification.
		my_text_drawer_script.text = my_gg_script.money+" $*";
	}

	public void pause()
	{
		// A disabled behaviour gets neither Update nor OnGUI, so this stops money updates and
		// hides the background.
		enabled = false;
	}

	public void play()
	{
		enabled = true;
	}
    
    public void OnGUI()
    {
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), image);
    }

	public void OnDestroy() 
	{
		// Removes the spawned text drawer together with this background.
		Destroy(my_text_drawer_script.gameObject);
	}
}
