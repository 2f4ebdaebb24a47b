/// <summary>
/// Shows a growing blast: Start finds "gg", plays sound if enabled and spawns 18 bomb1_part copies,
/// then each Update keeps gg's shake at 5, spins both planes and enlarges the object until its
/// scale passes 25, when it is destroyed.
/// </summary>
[System.Serializable]
public class bomb1_script : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
		my_gg = UnityEngine.GameObject.Find("gg");
		my_gg_script = (gg_script)(my_gg.GetComponent("gg_script"));
		if (my_gg_script.sound_enabled == 1)
		{
			this.audio.Play();
		}
		this.transform.rotation = UnityEngine.Quaternion.Euler(0, 0, 0);
		this.transform.localScale = new UnityEngine.Vector3(0, 0, 0);
		i = 0;
		for (; i < 18; i++)
		{
			UnityEngine.GameObject my_part = (UnityEngine.GameObject)(UnityEngine.Object.Instantiate(bomb1_part, this.transform.position, this.transform.rotation));
			// Steps of 20 degrees about Y spread the 18 copies evenly over the full 360.
			my_part.transform.rotation = UnityEngine.Quaternion.Euler(0, i * 20, 0);
		}
	}

	public virtual void Update()
	{
		my_gg_script.shake = 5;
		plane1.transform.Rotate(0, 0, 5);
		plane2.transform.Rotate(0, 0, -scale * 3);
		// Growth accelerates: after n frames scale is 0.035*n*(n+1), so it first passes 25 on
		// frame 27 (26.46).
		scale2 += 0.07f;
		scale += scale2;
		this.transform.localScale = new UnityEngine.Vector3(scale, scale, scale);
		if (scale > 25)
		{
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}

	public virtual void pause()
	{
		enabled = false;
	}

	public virtual void play()
	{
		enabled = true;
	}

	public UnityEngine.GameObject bomb1_part;
	public UnityEngine.GameObject plane1;
	public UnityEngine.GameObject plane2;
	float scale;
	float scale2;
	int i;
	UnityEngine.GameObject my_gg;
	gg_script my_gg_script;
	public virtual void Main()
	{
	}

}
