/*
 * Runs a timed finish: four explosions 30 units above this object at frames 10, 20, 50 and 60,
 * then a mission-complete object set to level 8 at frame 100. pause and play stop and resume the
 * count.
 */
using UnityEngine;

[System.Serializable]
public class boss4_end_script : MonoBehaviour
{
	public GameObject exp;
	private int step;
	public GameObject mission_complete;
			
	
	// Use this for initialization
	public virtual void  Start ()
	{
	
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		step+=1;
		if(step==10||step==20||step==50||step==60)
		{
			// The z offset is random, from -170 to +30.
			Instantiate(exp,new Vector3(transform.position.x,transform.position.y+30,transform.position.z-170+(Random.value*200)),transform.rotation);
		}
		
		//mission complete
		if(step==100)
		{
			GameObject my_mission_complete=Instantiate(mission_complete,transform.position,transform.rotation) as GameObject;
			mission_complete_script my_mission_complete_script=my_mission_complete.GetComponent("mission_complete_script") as mission_complete_script;
			my_mission_complete_script.curr_level=8;
		}
	}
	
	public virtual void pause(){
		enabled=false;
	}
	
	public virtual void play(){
		enabled=true;
	}
	
}
