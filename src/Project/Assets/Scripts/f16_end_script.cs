/*
 * Plays a falling-wreck animation. It parents a spawned my_ef to itself at Start. Each frame it
 * eases 5% toward a pitch of -80 degrees and moves 0.8 units along -forward. It removes itself
 * after 50 frames. pause and play toggle enabled.
 */
using UnityEngine;

[System.Serializable]
public class f16_end_script : MonoBehaviour {

	private int step;
	
	public GameObject my_ef;
	
	public f16_end_script(){}
	
	// Use this for initialization
	virtual public void Start () {
		(Instantiate(my_ef, transform.position, transform.rotation) as GameObject).transform.parent = transform;
	}
	
	// Update is called once per frame
	virtual public void Update () {
		transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(-80, 0, 0), 0.05f);
		transform.Translate(-Vector3.forward * 0.8f);
		step++;
		if(step == 50) Destroy(gameObject);
	}
	virtual public void pause()
    {
        enabled = false;
    }

    virtual public void play()
    {
        enabled = true;
    }
	
	virtual public void Main (){}
}
