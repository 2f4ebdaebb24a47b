/*
 * Plays a timed finish: one explosion 20 units above this object every 10 frames until ten have
 * spawned. At frame 150 it spawns a mission-complete object set to level 6.
 */
using UnityEngine;

[System.Serializable]
public class boss3_end_script : MonoBehaviour
{
	public GameObject exp;
	private int rel;
	private int rel2;
	public GameObject mission_complete;
	private int rel3;
			
	
	// Use this for initialization
	public virtual void  Start ()
	{
	
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		if(rel2<10)
		{
			rel+=1;
			if(rel==10)
			{
				rel2+=1;
				rel=0;
				Instantiate(exp,new Vector3(transform.position.x,transform.position.y+20,transform.position.z),transform.rotation);
			}
		}
		
		rel3+=1;
		// rel3 keeps counting past 150, so the mission-complete object spawns once.
		if(rel3==150)
		{
			GameObject my_mission_complete=Instantiate(mission_complete,transform.position,transform.rotation) as GameObject;
			mission_complete_script my_mission_complete_script=my_mission_complete.GetComponent("mission_complete_script") as mission_complete_script;
			my_mission_complete_script.curr_level=6;
		}
	}
}
