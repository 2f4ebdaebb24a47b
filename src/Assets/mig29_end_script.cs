/*
 * Animates a falling wreck. Start parents a my_ef instance to the object. Each frame the object
 * turns 5% of the way toward -80 degrees pitch and moves 0.8 units along local -z, and it removes
 * itself on frame 50.
 */
using System;
using UnityEngine;

[System.Serializable]
public class mig29_end_script : MonoBehaviour
{
	private int step;
	public GameObject my_ef;
	public mig29_end_script()
	{
	}

	public virtual void Start()
	{
		((GameObject)Instantiate(this.my_ef, this.transform.position, this.transform.rotation)).transform.parent = this.transform;
	}

	public virtual void Update()
	{
		this.transform.rotation = Quaternion.Lerp(this.transform.rotation, Quaternion.Euler(-80, 0, 0), 0.05f);
		this.transform.Translate(-Vector3.forward * 0.8f);
		this.step++;
		if (this.step == 50)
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
