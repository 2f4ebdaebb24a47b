using UnityEngine;

/// <summary>
/// Bonus text script.
/// </summary>
public class bonus_text_script : MonoBehaviour
{
	
	private float alpha = 1;

	public GameObject plane;
	
	public GameObject bonus_ef;
	
	int step;
	
	public virtual void Start ()
	{
		// The effect is spawned rotated -90 degrees about x.
		Instantiate (bonus_ef, transform.position, Quaternion.Euler (-90,0,0));
	}
	
	/// <summary>
	/// Update this instance.
	/// </summary>
	public virtual void Update ()
	{
		Vector3 pos = transform.position;
		pos.x += 1;
		transform.position = pos;
		
		step++;
		// The text holds full opacity for 20 frames. After that, alpha drops 0.05 per frame for
		// about 20 more frames before removal.
		if (step > 20)
		{
		if (alpha > 0)
			alpha -= 0.05f;
		else
			Destroy (gameObject);
		
		plane.renderer.material.SetColor("_Color", new Color (1, 1, 1, alpha));
		}
	}
	
	/// <summary>
	/// Pause this instance.
	/// </summary>
	public virtual void pause()
	{
		this.enabled = false;
	}
	
	/// <summary>
	/// Play this instance.
	/// </summary>
	public virtual void play()
	{
		this.enabled = true;
	}
}
