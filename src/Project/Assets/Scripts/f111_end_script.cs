/*
 * Plays a tumbling-wreck animation. On Start it rolls ran once and parents a spawned my_ef to
 * itself. Above 0.5 it rotates (-2, 1, ran*2) per frame, otherwise (-2, 0, -ran*2). Each frame it
 * also moves one unit along -forward, and it removes itself after 50 frames.
 */
using UnityEngine;

[System.Serializable]
public class f111_end_script : MonoBehaviour {

    private int step;
    
    public GameObject my_ef;
    
    private float ran;

	public f111_end_script(){}

	virtual public void Start () {
        ran = Random.value;
        (Instantiate(my_ef, transform.position, transform.rotation) as GameObject).transform.parent = transform;
    }

	virtual public void Update () {
    
        if(ran > 0.5)
        transform.Rotate(-2, 1, ran * 2);
        else
        transform.Rotate(-2, 0, -ran * 2);
        
        transform.Translate(-Vector3.forward);
        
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
