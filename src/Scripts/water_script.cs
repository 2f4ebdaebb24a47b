/*
 * Scrolls the material's texture along v by 0.003 each frame and keeps the object's z equal to the
 * camera's. pause and play turn the component off and on, which stops or resumes both.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class water_script : MonoBehaviour
{
	private float offset;
	
	private float offset2;
	
	private int rel1;
	
	private int rel2;
	
	private float sp;
	
	private GameObject my_camera;
	
	public virtual void Start()
	{
		my_camera = GameObject.Find("camera");
		// Queue 100 draws this material before the default geometry queues.
		renderer.material.renderQueue = 100;
	}
	
	public virtual void Update()
	{
		offset2 -= 0.003f;
		renderer.material.mainTextureOffset = new Vector2(offset, offset2);
		float new_z;
		UnityEngine.Vector3 new_position = transform.position;
		new_z = my_camera.transform.position.z;
		new_position.z = new_z;
		transform.position = new_position;
	}
	
	public virtual void pause()
	{
		enabled = false;
	}
	
	public virtual void play()
	{
		enabled = true;
	}
}
