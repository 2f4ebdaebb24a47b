/*
 * Spins the object about its z axis each frame and keeps its z tied to the camera's: 430 units
 * ahead, or 30 behind for an object named water2. pause and play switch the component off and on,
 * which stops or resumes Update.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class water_glass_script : MonoBehaviour
{
	private float offset;
	
	private GameObject my_camera;
	
	public virtual void Start()
	{
		my_camera = GameObject.Find("camera");
	}
	
	public virtual void Update()
	{
		offset -= 0.005f;
		// Turns 0.5 degrees per frame, so the spin speed follows the frame rate.
		transform.Rotate(0f, 0f, 0.5f);
		if (gameObject.name != "water2")
		{
			float new_z;
			UnityEngine.Vector3 new_position = transform.position;
			new_z = my_camera.transform.position.z + 430;
			new_position.z = new_z;
			transform.position = new_position;
		}
		else
		{
			float new_z;
			UnityEngine.Vector3 new_position = transform.position;
			new_z = my_camera.transform.position.z - 30;
			new_position.z = new_z;
			transform.position = new_position;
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
}
