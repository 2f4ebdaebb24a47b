/*
 * Drives a homing projectile. Each frame it turns partway toward the object named "gg", moves
 * toward it, and spins two child planes in opposite directions. It destroys itself after 200
 * frames, or when a viewport check run every 15th frame finds it off screen. pause and play stop
 * and resume Update by toggling enabled.
 */
using UnityEngine;

[System.Serializable]
public class booth_bullet_script : MonoBehaviour{
    
    public float speed;
    public float speed_accel;

    private int screen_verefy;
    private Vector3 pos;

    private GameObject my_camera;

    public int my_power;
    
    private GameObject my_gg;
    private gg_script my_gg_script;
    
    public GameObject plane1;
    public GameObject plane2;
    
    public booth_bullet_script(){
        my_power = 5;
    }
    
    // Use this for initialization
    virtual public void Start()
    {
        
        // Speed is rolled once in the range 3 to 6. speed_accel is zeroed, so the speed stays
        // fixed unless something else changes the public fields.
        speed = 3 + Random.value * 3;
        speed_accel = 0;
        
        my_camera = GameObject.Find("camera");
        
        my_gg = GameObject.Find("gg");
        my_gg_script = my_gg.GetComponent("gg_script") as gg_script;
        
    }
    
    private int step;
    
    // Update is called once per frame
    virtual public void Update()
    {
        step++;
        if(step == 200) Destroy(gameObject);
        
        plane1.transform.Rotate(0, 10, 0);
        plane2.transform.Rotate(0, -10, 0);
        
        speed += speed_accel;
        // LookRotation faces away from gg and the move below goes along -forward, so slerping 5%
        // of the remaining angle each frame steers the bullet gradually toward gg.
        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(transform.position - my_gg.transform.position), 0.05f);
        transform.Translate(-Vector3.forward * speed);
        
        screen_verefy++;
        if(screen_verefy == 15){
            screen_verefy = 0;
            pos = my_camera.camera.WorldToViewportPoint(transform.position);
            if(pos.x < 0 || pos.x > 1 || pos.y < 0 || pos.y > 1)Destroy(gameObject);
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
