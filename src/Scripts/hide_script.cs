/*
 * Turns off the object's renderer at Start, and pause and play disable or enable this component.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class hide_script : MonoBehaviour
{
	public virtual void Start()
	{
		gameObject.renderer.enabled = false;
	}
	
	public virtual void Update()
	{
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
