/*
 * Holds a tank wreck whose cannon tank2_script turns on spawn, and destroys the wreck two seconds
 * after Start.
 */
using UnityEngine;

[System.Serializable]
public class tank2_end_script : MonoBehaviour {
	
	public GameObject my_cannon;
	
	public virtual void  Start (){
		Destroy(gameObject, 2);
	}
	public virtual void  Update (){
	}
	public virtual void pause() { 
		 this.enabled = false; 
	}
	public virtual void play() { 
		 this.enabled = true; 
	}
	public virtual void Main() {
	}
}
