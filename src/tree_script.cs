/*
 * Sets its material's render queue to -99 on start; Update does nothing.
 */
using UnityEngine;

[System.Serializable]
public class tree_script : MonoBehaviour
{
 public virtual void Start()
 {
  renderer.material.renderQueue = -99;
 }

 public virtual void Update()
 {
 }
}
