/*
 * Spins the object and fades its plane's tint in and then out, then destroys the object.
 */
using UnityEngine;

[System.Serializable]
public class boss5_core_ef_script : MonoBehaviour {
	float alpha = 0;
	
	public GameObject plane;
	
	int rel = 0;
	
	/// <summary>
	/// Truncated to an integer of at least 3; Start flips its sign half the time.
	/// </summary>
	int speed = (int)(3 + Random.value * 2);
	
	public void Start () 
	{
		if(Random.value > 0.5f)
			speed = -speed;
	}
	
	public void Update () 
	{
		transform.Rotate(speed, speed, speed);
		
		rel++;
		// Fades in by 0.1 to about 0.4, then out by 0.02 per frame, about 20 frames.
		if(rel < 10)
		{
			if(alpha < 0.4f)
				alpha = alpha + 0.1f;
		}
		else
		{
			if(alpha > 0)
				alpha = alpha - 0.02f;
			else
				Destroy(gameObject);
		}
		plane.renderer.material.SetColor("_TintColor", new Color(1, 1, 1, alpha));
	}
	public void pause()
	{
		enabled = false;
	}
	public void play()
	{
		enabled = true;
	}
}
