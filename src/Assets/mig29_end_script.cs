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
		((GameObject)Instantiate(this.my_ef, ((Component)this).transform.position, ((Component)this).transform.rotation)).transform.parent = ((Component)this).transform;
	}

	public virtual void Update()
	{
		((Component)this).transform.rotation = Quaternion.Lerp(((Component)this).transform.rotation, Quaternion.Euler(-((float)80), (float)0, (float)0), 0.05f);
		((Component)this).transform.Translate(-Vector3.forward * 0.8f);
		this.step++;
		if (this.step == 50)
		{
			Destroy(((Component)this).gameObject);
		}
	}

	public virtual void pause()
	{
		((Behaviour)this).enabled = false;
	}

	public virtual void play()
	{
		((Behaviour)this).enabled = true;
	}

	public virtual void Main()
	{
	}
}
