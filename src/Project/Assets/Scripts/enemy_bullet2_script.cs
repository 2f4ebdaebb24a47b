/*
 * Drives a homing enemy bullet. It flies straight for 20 frames, homes on gg from frame 21 to 199,
 * then flies straight again. Only after frame 200 does it begin removing itself when off screen.
 */
using UnityEngine;

[System.Serializable]
public class enemy_bullet2_script : MonoBehaviour {

	public float speed;
	public float speed_accel;
	
	private int screen_verefy;
	private Vector3 pos;
	
	private GameObject my_camera;
	private GameObject my_gg;
	
	public enemy_bullet2_script(){
        
    }
	
	// Use this for initialization
	virtual public void Start () {
		
		// A preset speed below 3 is raised to 3. speed_accel is zeroed, so the speed stays
		// constant.
		if(speed < 3) speed = 3;
		speed_accel = 0;
		
		my_camera = GameObject.Find("camera");
		my_gg = GameObject.Find("gg");
		
	}
	
    private int step;
    private int angle;
	
	// Update is called once per frame
	virtual public void Update () {
		
		step++;
		 // LookRotation faces away from gg and movement is along -forward, so lerping 10% per
		 // frame turns the bullet toward gg.
		 if(step > 20 && step < 200)
		 transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(transform.position - my_gg.transform.position), 0.1f);
		
		speed += speed_accel;
		transform.Translate(-Vector3.forward * speed);
		
		if(step > 200){
        screen_verefy++;
        // The viewport test runs every 15th frame. Any coordinate outside 0 to 1 counts as off
        // screen.
        if(screen_verefy == 15){
            screen_verefy = 0;
            pos = my_camera.camera.WorldToViewportPoint(transform.position);
            if(pos.x < 0 || pos.x > 1 || pos.y < 0 || pos.y > 1)Destroy(gameObject);
        }
        }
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
