/*
 * Brings a spinning zeppelin in toward the camera, then speeds it away while keeping it level with
 * gg. Touching gg opens the shop, and the shop's pause and play messages disable and re-enable its
 * updates.
 */
using UnityEngine;

[System.Serializable]
public class zeppelin_script : MonoBehaviour
{
 /// <summary>
 /// The cast yields 0, so speed starts at 0 and rises by 1 each frame after the approach ends.
 /// </summary>
 int speed = (int) 0.3f;
 int rel;
 Vector3 pos;

 GameObject my_camera;

 private GameObject my_gg;
 private gg_script my_gg_script;

 public GameObject shop;
 public GameObject part1;
 public GameObject part2;

 public AudioClip sound;

 public virtual void Start()
 {
  my_camera = GameObject.Find("camera");
 }

 int one_gg_load;

 int step;
 public virtual void Update()
 {
  if (one_gg_load == 0)
  {
   one_gg_load = 1;
   my_gg = GameObject.Find("gg");
   my_gg_script = my_gg.GetComponent("gg_script") as gg_script;
   if (my_gg_script.sound_enabled == 1) AudioSource.PlayClipAtPoint(sound, transform.position);
  }

  step++;
  if (step < 200)
  {
   // For 200 frames it closes a twentieth of the z gap to a point 100 units past the camera in z:
   // a gap of 40 moves it 2.
   transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z - Vector2.Distance(new Vector2(0, my_camera.transform.position.z + 100), new Vector2(0, transform.position.z)) / 20);
   if (transform.position.z < my_camera.transform.position.z + 100)
   {
    transform.position = new Vector3(transform.position.x, transform.position.y, my_camera.transform.position.z + 100);
   }
  }
  else
  {
   speed++;
   transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z - speed);
  }
  transform.position = new Vector3(transform.position.x, my_gg.transform.position.y, transform.position.z);

  part1.transform.Rotate(0, 0, 2);
  part2.transform.Rotate(0,0,-3);

  rel++;
  // Every 15 frames, the zeppelin is removed once its viewport y drops below 0.
  if (rel == 15)
  {
   rel = 0;
   pos = my_camera.camera.WorldToViewportPoint(transform.position);
   if (pos.y < 0)
   {
    Destroy(this.gameObject);
   }
  }
 }

 public virtual void pause()
 {
  this.enabled = false;
 }

 public virtual void play()
 {
  this.enabled = true;
 }

 public virtual void OnCollisionEnter(Collision coll)
 {
  if (coll.gameObject.name == "gg")
  {
   Instantiate(shop, transform.position, transform.rotation);
  }
 }
}
