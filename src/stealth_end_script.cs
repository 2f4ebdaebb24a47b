/*
 * Moves its object 3 units along its facing and 3 units down every frame, and destroys it at frame
 * 50. The effect spawned in Start is parented to it, so the effect follows it.
 */
using UnityEngine;

[System.Serializable]
public class stealth_end_script : MonoBehaviour {
	
	private int step;
	
	public GameObject my_ef;
	
	public virtual void  Start (){
		
		GameObject ef = Instantiate(my_ef, transform.position, transform.rotation) as GameObject;
		ef.transform.parent = transform;
	}
	
	public virtual void  Update (){
		
		transform.Translate(Vector3.forward*3);
		Vector3 new_pos = transform.position;
		new_pos.y -= 3;
		transform.position = new_pos;

		step++;
		if (step == 50) Destroy(gameObject);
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
