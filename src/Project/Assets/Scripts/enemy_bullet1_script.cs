/*
 * Moves a straight-flying enemy bullet along its -forward axis at speed. Every third frame it
 * destroys itself if its x leaves the range 680 to 1178, or if it is more than 500 units ahead of
 * or 50 units behind the camera in z. pause and play toggle enabled.
 */
using UnityEngine;

[System.Serializable]
public class enemy_bullet1_script : MonoBehaviour{
    
    public float speed;
    public float speed_accel;

    private int screen_verefy;
    private Vector3 pos;

    private GameObject my_camera;

    public int my_power;
    
    public GameObject my_plane;
    private GameObject cube1;
    private GameObject cube2;
    
    public enemy_bullet1_script(){
        my_power = 5;
    }
    
    // Use this for initialization
    virtual public void Start()
    {
    
        // Spawners set speed before Start runs, and anything below 2.5 is raised to 2.5. For
        // example, 5 / fps_mode with fps_mode 4 gives 1.25, which becomes 2.5.
        if(speed < 2.5) speed = 2.5f;
        speed_accel = 0;
        
        my_camera = GameObject.Find("camera");
        
        // cube1 and cube2 are looked up by name but not read in this class.
        cube1 = GameObject.Find("cube1");
        cube2 = GameObject.Find("cube2");
        
    }
    
    // Update is called once per frame
    virtual public void Update()
    {
        speed += speed_accel;
        transform.Translate(-Vector3.forward * speed);
        
        screen_verefy++;
        if(screen_verefy == 3){
            screen_verefy = 0;
            if(transform.position.x < 680) Destroy(gameObject);
            if(transform.position.x > 1178) Destroy(gameObject);
            if(transform.position.z > my_camera.transform.position.z + 500) Destroy(gameObject);
            if(transform.position.z < my_camera.transform.position.z - 50) Destroy(gameObject);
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
