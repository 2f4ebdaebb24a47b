[System.Serializable]
public class bomb1_script : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
		my_gg = ((UnityEngine.GameObject)(UnityEngine.GameObject.Find("gg")));
		my_gg_script = ((gg_script)(((UnityEngine.GameObject)(my_gg)).GetComponent("gg_script")));
		if (my_gg_script.sound_enabled == 1)
		{
			((UnityEngine.Component)(this)).audio.Play();
		}
		((UnityEngine.Component)(this)).transform.rotation = UnityEngine.Quaternion.Euler(((float)(0)), ((float)(0)), ((float)(0)));
		((UnityEngine.Component)(this)).transform.localScale = new UnityEngine.Vector3(((float)(0)), ((float)(0)), ((float)(0)));
		i = 0;
		for (; i < 18; i++)
		{
			UnityEngine.GameObject Instantiate_result = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(bomb1_part, ((UnityEngine.Component)(this)).transform.position, ((UnityEngine.Component)(this)).transform.rotation)));
			Instantiate_result.transform.rotation = UnityEngine.Quaternion.Euler(((float)(0)), ((float)((i * 20))), ((float)(0)));
		}
	}

	public virtual void Update()
	{
		my_gg_script.shake = 5;
		plane1.transform.Rotate(((float)(0)), ((float)(0)), ((float)(5)));
		plane2.transform.Rotate(((float)(0)), ((float)(0)), -scale * 3);
		scale2 += 0.07f;
		scale += scale2;
		((UnityEngine.Component)(this)).transform.localScale = new UnityEngine.Vector3(scale, scale, scale);
		if (scale > 25)
		{
			UnityEngine.Object.Destroy(((UnityEngine.Component)(this)).gameObject);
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
