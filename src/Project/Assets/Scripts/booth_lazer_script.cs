/*
 * Animates a beam by scrolling its renderer's texture sideways. The offset grows by 0.0714 per
 * frame and resets to 0 once it passes 1, so one cycle takes 15 frames. pause and play toggle
 * enabled to freeze and resume the scroll.
 */
using UnityEngine;

[System.Serializable]
public class booth_lazer_script : MonoBehaviour {
    
    private float offset;
    
    private GameObject my_camera;
    
    public booth_lazer_script(){}
    
    // Use this for initialization
    virtual public void Start () {
        my_camera = GameObject.Find("camera");
    }
    
    // Update is called once per frame
    virtual public void Update () {
        offset += 0.0714f;
        if(offset > 1) offset = 0;
        renderer.material.mainTextureOffset = new Vector2(offset, 0);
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
