/*
 * Shows an averaged frame-rate label that is toggled by touching with more than three fingers.
 * fps_rel enforces a 20-frame cooldown between toggles.
 */
using UnityEngine;

public class fps_script : MonoBehaviour {

	public GUIStyle current_font;
	
	public float updateInterval = 0.5F;
	 
	 private float accum;
	 private int frames;
	 private float timeleft;
	 private string fps_text;
	 
	 private gg_script my_gg_script;
	 
	private int show_fps;
	private int fps_rel; 
	 
	public virtual void Start (){
	}
	public virtual void Update (){
		
		if(fps_rel<20){
			fps_rel++;
		}
		
		if(Input.touchCount > 3 && fps_rel == 20){
			fps_rel = 0;
			if(show_fps == 0){show_fps = 1;}else{show_fps = 0;}
		}
		
		if(show_fps == 1){
		timeleft -= Time.deltaTime;
		// Each frame adds its instant rate. At 60 fps for 0.5 s, 30 frames sum to 1800, which
		// averages to 60.
		accum += Time.timeScale/Time.deltaTime;
		frames++;
		
		// timeleft starts at 0, so the first shown frame produces a label at once.
		if( timeleft <= 0.0F ){
			fps_text = "fps:" + (accum/frames).ToString("f0");
		    timeleft = updateInterval;
		    accum = 0.0F;
		    frames = 0;
		    }
		 } 
	}
	
	public virtual void OnGUI (){
		if(show_fps == 1){GUI.Label(new Rect(0 , 0 , 100 , Screen.width), fps_text, current_font);}
	}
}
