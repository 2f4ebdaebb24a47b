using UnityEngine;

/// <summary>
/// Bonus ef script.
/// </summary>
public class bonus_ef_script : MonoBehaviour
{
	
	private float alpha = 1;
	
	public virtual void Start ()
	{
	transform.localScale = transform.localScale/2;
	}
	
	/// <summary>
	/// Update this instance.
	/// </summary>
	public virtual void Update ()
	{
		// Starting from the halved scale, it grows 5 units per axis each frame.
		transform.localScale = transform.localScale + new Vector3 (5,5,5);
		
		// Alpha drops 0.04 per frame, so the object is gone after roughly 25 frames.
		if (alpha > 0)
			alpha -= 0.04f;
		else
			Destroy (gameObject);
		
		renderer.material.SetColor("_TintColor", new Color (1, 0.8f, 0, alpha));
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
