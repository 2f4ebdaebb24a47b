/*
 * Spawner that on Start creates one of three bonus prefabs at its own place and then destroys
 * itself, so it acts only once.
 */
using UnityEngine;

public class bonus_creator_script : MonoBehaviour
{
	
	public GameObject bonus1;
	public GameObject bonus2;
	public GameObject bonus3;
	
	private int random;
	
	public virtual void Start ()
	{	
		// Rolls 1 to 10: 5 to 10 picks bonus1, 1 or 2 picks bonus2, and 3 or 4 picks bonus3.
		random = (int)Mathf.Ceil(Random.value*10);
		
		if (random > 4)
		Instantiate (bonus1, transform.position, transform.rotation);
		
		if (random == 1 || random == 2)
		Instantiate (bonus2, transform.position, transform.rotation);
		
		if (random == 4 || random == 3)
		Instantiate (bonus3, transform.position, transform.rotation);
		
		Destroy (gameObject);
	}
	
	public virtual void Update ()
	{
		
	}
	
	public virtual void pause()
	{
		this.enabled = false;
	}
	
	public virtual void play()
	{
		this.enabled = true;
	}
}
