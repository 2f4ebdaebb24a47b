/*
 * Destroys its own game object as soon as Start runs, and Update does nothing.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class destroy_script : MonoBehaviour
{
	public virtual void Start()
	{
		UnityEngine.Object.Destroy(gameObject);
	}
	
	public virtual void Update()
	{
	}
}
