/*
 * Each frame pins the y rotation to -90 and keeps the x and z angles.
 */
using UnityEngine;

[System.Serializable]
public class boss5_core_ef_plane_script : MonoBehaviour {
	public void Start () 
	{
	
	}
	
	public void Update () 
	{
		transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, -90, transform.rotation.eulerAngles.z);
	}
}
