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
		((Component)this).transform.rotation = Quaternion.Euler(-((float)60), (float)0, (float)0);
		((GameObject)Instantiate(this.my_ef, ((Component)this).transform.position, ((Component)this).transform.rotation)).transform.parent = ((Component)this).transform;
	}

	public virtual void Update()
	{
		((Component)this).transform.Rotate((float)0, (float)5, (float)0);
		((Component)this).transform.Translate(-Vector3.forward * 2);
		var tempVar_0 = ((Component)this).transform.position.y - 1;
		var tempVar_1 = ((Component)this).transform.position;
		tempVar_1.y = tempVar_0;
		((Component)this).transform.position = tempVar_1;
		this.step++;
		if (this.step == 80)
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
