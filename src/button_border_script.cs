/*
 * Draws a highlight frame at the my_x and my_y that buttons write into it. It plays sound_select
 * in the frame after my_y changes, if gg_script's sound_enabled is 1.
 */
using UnityEngine;

[System.Serializable]
public class button_border_script : MonoBehaviour
{
    public Texture2D image;
    
    public float my_x = -1000;
    public float my_y = -100;
    
    public string curr_select;
    
    private float width;
    private float height;
	
	private float x;
	private float y;
	
	public AudioClip sound_select;
	
	private float pre_x;
	private float pre_y;
	
    private GameObject my_gg;
    private gg_script my_gg_script;
    
    public void Start()
    {
    	curr_select="reload";
		width = Screen.width*0.95f;
		height = Screen.height/8;
		my_x = (Screen.width-width)/2;
		my_y = Screen.height/7+Screen.height*0.08f;
		// Seeding pre_y with the starting row stops the first Update from playing the sound.
		pre_y = my_y;
		
		my_gg = GameObject.Find("gg");
		my_gg_script = my_gg.GetComponent("gg_script") as gg_script;
    }

	public void Update () 
	{
		if(pre_y!=my_y && my_gg_script.sound_enabled==1)
			AudioSource.PlayClipAtPoint(sound_select, transform.position);
		pre_y = my_y;
	}
    
    public void OnGUI()
    {
        // Lower depth draws on top, so the frame covers buttons drawn at depth 0.
        GUI.depth = -1;
        GUI.DrawTexture(new Rect(my_x, my_y, width, height), image);
    }
}
