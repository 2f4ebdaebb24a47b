/*
 * Plays a falling-wreck effect. Start tilts the object to -60 degrees pitch and parents a my_ef
 * instance to it so the effect follows. Each frame it spins 5 degrees, moves 2 units along local
 * -z and drops 1 unit in y, and it removes itself on frame 80.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ling_end_script : MonoBehaviour
{
	private int step;
	public GameObject my_ef;
	public ling_end_script()
	{
	}

	public virtual void Start()
	{
		this.transform.rotation = Quaternion.Euler(-60, 0, 0);
		((GameObject)Instantiate(this.my_ef, this.transform.position, this.transform.rotation)).transform.parent = this.transform;
	}

	public virtual void Update()
	{
		this.transform.Rotate(0, 5, 0);
		this.transform.Translate(-Vector3.forward * 2);
		var new_position = this.transform.position;
		new_position.y = this.transform.position.y - 1;
		this.transform.position = new_position;
		this.step++;
		if (this.step == 80)
		{
			Destroy(this.gameObject);
		}
	}

	public virtual void pause()
	{
		this.enabled = false;
	}

	public virtual void play()
	{
		this.enabled = true;
	}

	public virtual void Main()
	{
	}
}
