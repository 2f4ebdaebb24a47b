/*
 * Animates an electric blade only while it is within 500 units ahead of the camera in z. In range,
 * the renderer is shown and the texture offset advances 0.0714 per frame, resetting to 0 past 1.
 * Farther away the renderer is hidden. pause and play toggle enabled.
 */
using UnityEngine;

[System.Serializable]
public class electro_blade_script : MonoBehaviour {
    
    private float offset;
    
    private GameObject my_camera;
    
    private int enable;
    
    public electro_blade_script(){
        enable = 1;
    }
    
    // Use this for initialization
    virtual public void Start () {
        my_camera = GameObject.Find("camera");
    }
    
    // Update is called once per frame
    virtual public void Update () {
        if(transform.position.z < my_camera.transform.position.z + 500){
            renderer.enabled = true;
            offset += 0.0714f;
            if(offset > 1) offset = 0;
            renderer.material.mainTextureOffset = new Vector2(offset, 0);
        }else{
            renderer.enabled = false;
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
