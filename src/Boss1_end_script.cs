/*
 * Plays a boss's ending: spawns four explosions, sinks the object one unit per frame until y
 * reaches -10, and slows its spin to a stop. A full-screen loading texture is drawn while
 * draw_loading is 1.
 */
using UnityEngine;

[System.Serializable]
public class boss1_end_script : MonoBehaviour
{
	float rot_speed;
	int step;

	public GameObject my_exp;
	public Texture2D loading;
	int draw_loading;
	
	public virtual void  Start (){
		rot_speed = 15;
	}

	public virtual void  Update (){
		step++;
		
		// step only grows, so each of these four frames triggers once.
		if(step==20||step==40||step==60||step==80)
		{
	   	Instantiate(my_exp,transform.position,transform.rotation);
		}
		
		if(transform.position.y>-10)
		{
			var __transform_0_ = transform.position;  float __transform_0_y_ =  transform.position.y-1; __transform_0_.y=__transform_0_y_; transform.position = __transform_0_;
		}

		// From 15, losing 0.2 per frame stops the spin after about 75 frames; the next check
		// clamps any negative overshoot to zero.
		if(!(rot_speed<=0))
		rot_speed-=0.2f;
		
		if(!(rot_speed>=0))
		rot_speed = 0;
		
		transform.Rotate(rot_speed/3,rot_speed,0);
	}

	public virtual void  OnGUI (){
		if (draw_loading == 1)
		{
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), 
	         loading); // 텍스춰를 화면에 출력
		}
	}
	
	/// <summary>
	/// Disabling halts Update and OnGUI, freezing the sequence until play.
	/// </summary>
	public virtual void  pause (){
		enabled = false;
	}

	public virtual void  play (){
		enabled = true;
	}
}
