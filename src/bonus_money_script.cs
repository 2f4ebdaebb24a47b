/*
 * Money pickup that homes in on the object named gg and, on touching it, adds 100 to money on gg's
 * gg_script, with no cap. Start caches gg, its script and the camera. Update moves the pickup
 * toward gg, scrolls the texture of plane, eases its height to gg's height and removes it outside
 * the allowed area.
 */
using UnityEngine;

/// <summary>
/// Bonus script.
/// </summary>
public class bonus_money_script : MonoBehaviour
{
	public GameObject plane;
	
	private float offset;
	private int rel;
	private int one_gg_load;
	
	GameObject my_gg;
	gg_script my_gg_script;
	GameObject my_camera;
	
	private float speed = 0.5f;
	
	public AudioClip sound_bonus;
	
	public GameObject my_text;
	
	/// <summary>
	/// Start this instance.
	/// </summary>
	public virtual void Start ()
	{
		my_gg = GameObject.Find ("gg");
		my_gg_script = my_gg.GetComponent ("gg_script") as gg_script;
		
		my_camera = GameObject.Find ("camera");
		
		transform.localScale =  transform.localScale + transform.localScale/5;
	}
	
	/// <summary>
	/// Update this instance.
	/// </summary>
	public virtual void Update ()
	{
		
		if (one_gg_load == 0)
			one_gg_load = 1;
		
		float angle = Mathf.Atan2 (transform.position.z - my_gg.transform.position.z, transform.position.x - my_gg.transform.position.x);
		
		Vector3 pos = transform.position;
		pos.x += Mathf.Cos (angle)*(-speed);
		pos.z += Mathf.Sin (angle)*(-speed);
		transform.position = pos;
		
		// rel counts frames, so every second frame offset grows by 0.1 and wraps to 0 once above
		// 1, sliding plane's texture sideways.
		rel++;
		
		if (rel == 2)
		{
			rel = 0;
			offset += 0.1f;
			if (offset > 1)
				offset=0;
			
			plane.renderer.material.mainTextureOffset = new Vector2 (offset, 0);
		}
		
		if (transform.position.x < 734)
			Destroy (gameObject);
		
		if (transform.position.x > 1078)
			Destroy (gameObject);
		
		
		// Pickups that fall more than 50 units behind the camera in z are removed.
		if (transform.position.z < my_camera.transform.position.z-50)
			Destroy (gameObject);
		
		// Height moves by 2 per frame toward gg's height and is clamped so it never overshoots.
		if (transform.position.y > my_gg.transform.position.y)
		{
		pos = transform.position;
		pos.y -= 2;
		  if (pos.y < my_gg.transform.position.y)
			pos.y = my_gg.transform.position.y;
		transform.position = pos;
		}
		
		if (transform.position.y < my_gg.transform.position.y)
		{
		pos = transform.position;
		pos.y += 2;
		  if (pos.y > my_gg.transform.position.y)
			pos.y = my_gg.transform.position.y;
		transform.position = pos;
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
	
	/// <summary>
	/// Raises the collision enter event.
	/// </summary>
	/// <param name='coll'>
	/// Coll.
	/// </param>
	public virtual void OnCollisionEnter (Collision coll)
	{
		if (coll.gameObject.name == "gg")
		{
			my_gg_script.money += 100;
			
			// Destroy is deferred to the end of the frame, so the text and the sound still use
			// this position.
			Destroy (gameObject);
			Instantiate (my_text, transform.position, transform.rotation);
			
			if (my_gg_script.sound_enabled == 1)
				AudioSource.PlayClipAtPoint (sound_bonus, transform.position);
		}
	}
}
