/*
 * Removes its object three seconds after Start; pause and play toggle the component.
 */
using UnityEngine;

public class exp_destr : MonoBehaviour
{
	
	
	public virtual void Start ()
	{
		Destroy (gameObject, 3.0f);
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
