/*
 * Moves a projectile straight ahead with a speed that rises every frame, and deletes it once it is
 * 500 units past the camera in z. Every third frame it checks the bullet against every enemy group
 * and uses screen-space boxes for the test. Both the bullet and each candidate enemy are projected
 * to viewport coordinates, and their x and y offsets are compared with a per-group half-size. The
 * first enemy found inside its box loses damage_var hit points, the player's money goes up, and
 * the bullet is destroyed. Start must run first, because it finds the player and camera objects,
 * takes the enemy lists once and picks damage_var; pause and play switch the per-frame work off
 * and on.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;

[System.Serializable]
public class triple_bullet_script : MonoBehaviour
{
	/// <summary>
	/// Step length in world units per frame. Update adds 1 before each move, so the first frame
	/// moves 11 units, the next 12, and so on; it is not scaled by frame time.
	/// </summary>
	private float speed = 10;
	private Vector3 pos_bullet;
	private GameObject my_gg;
	private gg_script my_gg_script;
	private GameObject my_camera;
	/// <summary>
	/// Offset from bullet to enemy in viewport units, where 0 to 1 spans the screen. It is
	/// rewritten for each enemy tested, and being public, the last value shows in the Inspector.
	/// </summary>
	public float point_x = 0f;
	public float point_y = 0f;
	/// <summary>
	/// Viewport position of the enemy being tested, reused by the offset and on-screen checks.
	/// </summary>
	private Vector3 pos_enemy;
	/// <summary>
	/// Each all_ array is filled only once, in Start, so objects tagged after that are never tested
	/// by this bullet. Destroyed entries stay in the array, and the null check in Update skips
	/// them.
	/// </summary>
	private GameObject[] all_tank1;
	private tank1_script curr_tank1_script;
	/// <summary>
	/// Each _size is a half-extent in viewport units, and a hit needs both offsets strictly inside
	/// (-size, size). So 0.08 gives a box 16% of the screen width wide and 16% of its height tall.
	/// </summary>
	private float tank1_size = 0.08f;
	private GameObject[] all_f16;
	private f16_script curr_f16_script;
	private float f16_size = 0.08f;
	private GameObject[] all_ling;
	private ling_script curr_ling_script;
	private float ling_size = 0.08f;
	private GameObject[] all_mig29;
	private mig29_script curr_mig29_script;
	private float mig29_size = 0.08f;
	private GameObject[] all_bronco;
	private bronco_script curr_bronco_script;
	private float bronco_size = 0.08f;
	private GameObject[] all_stealth;
	private stealth_script curr_stealth_script;
	private float stealth_size = 0.08f;
	private GameObject[] all_tank2;
	private tank2_script curr_tank2_script;
	private float tank2_size = 0.08f;
	private GameObject[] all_f111;
	private f111_script curr_f111_script;
	private float f111_size = 0.08f;
	private GameObject[] all_gunsite;
	private gunsite_script curr_gunsite_script;
	private float gunsite_size = 0.08f;
	private GameObject[] all_mig29_2;
	private mig29_2_script curr_mig29_2_script;
	private float mig29_2_size = 0.08f;
	private GameObject[] all_truck;
	private truck_script curr_truck_script;
	private float truck_size = 0.08f;
	private GameObject[] all_tank3;
	private tank3_script curr_tank3_script;
	/// <summary>
	/// A larger half-extent than the other early groups: 0.1 makes a box 20% of the screen each
	/// way.
	/// </summary>
	private float tank3_size = 0.1f;
	private GameObject[] all_boss1;
	private boss1_script curr_boss1_script;
	private float boss1_size = 0.08f;
	private GameObject[] all_boss2;
	private boss2_script curr_boss2_script;
	private float boss2_size = 0.1f;
	private GameObject[] all_boss3;
	private boss3_script curr_boss3_script;
	private float boss3_size = 0.1f;
	private GameObject[] all_train1;
	private train1_script curr_train1_script;
	private float train1_size = 0.1f;
	private GameObject[] all_train2;
	private train2_script curr_train2_script;
	private float train2_size = 0.1f;
	private GameObject[] all_booth;
	private booth_script curr_booth_script;
	private float booth_size = 0.1f;
	private GameObject[] all_boss5_core;
	private boss5_core_script curr_boss5_core_script;
	private float boss5_core_size = 0.1f;
	private GameObject[] all_kosmo;
	private kosmo_script curr_kosmo_script;
	private float kosmo_size = 0.1f;
	private GameObject[] all_boss4;
	private boss4_script curr_boss4_script;
	private float boss4_size = 0.1f;
	/// <summary>
	/// Frame counter for the hit check. It rises once per Update and the check runs when it passes
	/// 2, so from 0 the sequence 1, 2, 3 triggers a check and resets it: one check every third
	/// frame.
	/// </summary>
	private int verefy_rel;
	/// <summary>
	/// Hit points taken per hit, also used in the money reward; set in Start.
	/// </summary>
	private float damage_var;
	/// <summary>
	/// Caches the scene objects that Update depends on and picks this bullet's damage. Update uses
	/// my_camera and my_gg_script with no null check, so objects named "gg" and "camera" must exist
	/// when this runs.
	/// </summary>
	public virtual void Start()
	{
		my_gg = GameObject.Find("gg");
		// Looked up by type name; the cast gives gg_script, whose game_mode and money fields are
		// read and written here.
		my_gg_script = my_gg.GetComponent("gg_script") as gg_script;
		my_camera = GameObject.Find("camera");
		// Snapshots of every object carrying each tag at the moment this bullet starts.
		all_tank1 = GameObject.FindGameObjectsWithTag("tank1");
		all_tank2 = GameObject.FindGameObjectsWithTag("tank2");
		all_f16 = GameObject.FindGameObjectsWithTag("f16");
		all_ling = GameObject.FindGameObjectsWithTag("ling");
		all_mig29 = GameObject.FindGameObjectsWithTag("mig29");
		all_bronco = GameObject.FindGameObjectsWithTag("bronco");
		all_stealth = GameObject.FindGameObjectsWithTag("stealth");
		all_f111 = GameObject.FindGameObjectsWithTag("f111");
		all_gunsite = GameObject.FindGameObjectsWithTag("gunsite");
		all_mig29_2 = GameObject.FindGameObjectsWithTag("mig29_2");
		all_truck = GameObject.FindGameObjectsWithTag("truck");
		all_tank3 = GameObject.FindGameObjectsWithTag("tank3");
		all_boss1 = GameObject.FindGameObjectsWithTag("boss1");
		all_boss2 = GameObject.FindGameObjectsWithTag("boss2");
		all_boss3 = GameObject.FindGameObjectsWithTag("boss3");
		all_train1 = GameObject.FindGameObjectsWithTag("train1");
		all_train2 = GameObject.FindGameObjectsWithTag("train2");
		all_booth = GameObject.FindGameObjectsWithTag("booth");
		all_boss5_core = GameObject.FindGameObjectsWithTag("boss5_core");
		all_kosmo = GameObject.FindGameObjectsWithTag("kosmo");
		all_boss4 = GameObject.FindGameObjectsWithTag("boss4");
		// Default damage is 3. Only game_mode 3 changes it.
		damage_var = 3f;
		if (my_gg_script.game_mode == 3)
		{
			// Random.value lies in [0, 1], so values up to 0.8 give damage 1, about 80% of
			// bullets, and the rest give damage 2.
			if (!(Random.value <= 0.8f))
			{
				damage_var = 2f;
			}
			else
			{
				damage_var = 1f;
			}
		}
	}

	/// <summary>
	/// Moves the bullet, removes it once far ahead, and every third frame runs the group-by-group
	/// hit test. It stops at the first hit.
	/// </summary>
	public virtual void Update()
	{
		// Incremented before Translate, so the bullet accelerates by one unit per frame on every
		// frame it stays enabled.
		++speed;
		// Translate uses local space by default, so the bullet travels along its own forward axis.
		transform.Translate(Vector3.forward * speed);
		// Removes the bullet once it is 500 units beyond the camera in z. That lies past the 450
		// limit used for most enemy groups.
		if (transform.position.z > my_camera.transform.position.z + 500f)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		++verefy_rel;
		// Runs the costly scan over all groups only on every third frame.
		if (verefy_rel > 2)
		{
			GameObject go;
			verefy_rel = 0;
			// The bullet is projected once per pass, and every enemy comparison reuses this value.
			pos_bullet = my_camera.camera.WorldToViewportPoint(transform.position);
			// Groups are scanned in a fixed order, with tank1 first and boss4 last. When boxes
			// overlap, the earlier group takes the hit.
			IEnumerator enumerator = all_tank1.GetEnumerator();
			while (enumerator.MoveNext())
			{
				go = (GameObject) RuntimeServices.Coerce(enumerator.Current, typeof(GameObject));
				// Ignores enemies 450 or more units ahead of the camera in z. Depth is not
				// compared otherwise, because the test is purely 2D on screen.
				if (go != null && go.transform.position.z < my_camera.transform.position.z + 450f)
				{
					pos_enemy = my_camera.camera.WorldToViewportPoint(go.transform.position);
					point_x = pos_enemy.x - pos_bullet.x;
					point_y = pos_enemy.y - pos_bullet.y;
					// This is a strict box test. For example, an enemy at viewport (0.55, 0.40)
					// and the bullet at (0.50, 0.45) give offsets 0.05 and -0.05, both inside
					// ±0.08, so it hits. An offset of exactly 0.08 misses.
					if ((!(point_x <= -tank1_size) && !(point_x >= tank1_size)) && !(point_y <= -tank1_size) && !(point_y >= tank1_size))
					{
						// The component is fetched only on a hit, and its hp field is changed
						// directly.
						curr_tank1_script = go.GetComponent("tank1_script") as tank1_script;
						// The float difference is truncated back to int. Since damage_var is a
						// whole number, hp drops by exactly 1, 2 or 3.
						curr_tank1_script.hp = (int)(curr_tank1_script.hp - damage_var);
						// Reward is 1 + damage_var: 4 normally, and 2 or 3 in game_mode 3.
						my_gg_script.money = (int)(my_gg_script.money + (1f + damage_var));
						// Destroy plus return means each bullet damages at most one enemy, and
						// nothing later in this pass runs.
						UnityEngine.Object.Destroy(gameObject);
						return;
					}
				}
			}
			IEnumerator enumerator2 = all_f16.GetEnumerator();
			while (enumerator2.MoveNext())
			{
				go = (GameObject) RuntimeServices.Coerce(enumerator2.Current, typeof(GameObject));
				if (go != null && go.transform.position.z < my_camera.transform.position.z + 450f)
				{
					pos_enemy = my_camera.camera.WorldToViewportPoint(go.transform.position);
					point_x = pos_enemy.x - pos_bullet.x;
					point_y = pos_enemy.y - pos_bullet.y;
					if ((!(point_x <= -f16_size) && !(point_x >= f16_size)) && !(point_y <= -f16_size) && !(point_y >= f16_size))
					{
						curr_f16_script = go.GetComponent("f16_script") as f16_script;
						curr_f16_script.hp = (int)(curr_f16_script.hp - damage_var);
						my_gg_script.money = (int)(my_gg_script.money + (1f + damage_var));
						UnityEngine.Object.Destroy(gameObject);
						return;
					}
				}
			}
			IEnumerator enumerator3 = all_ling.GetEnumerator();
			while (enumerator3.MoveNext())
			{
				go = (GameObject) RuntimeServices.Coerce(enumerator3.Current, typeof(GameObject));
				if (go != null && go.transform.position.z < my_camera.transform.position.z + 450f)
				{
					pos_enemy = my_camera.camera.WorldToViewportPoint(go.transform.position);
					point_x = pos_enemy.x - pos_bullet.x;
					point_y = pos_enemy.y - pos_bullet.y;
					if ((!(point_x <= -ling_size) && !(point_x >= ling_size)) && !(point_y <= -ling_size) && !(point_y >= ling_size))
					{
						curr_ling_script = go.GetComponent("ling_script") as ling_script;
						curr_ling_script.hp = (int)(curr_ling_script.hp - damage_var);
						my_gg_script.money = (int)(my_gg_script.money + (1f + damage_var));
						UnityEngine.Object.Destroy(gameObject);
						return;
					}
				}
			}
			IEnumerator enumerator4 = all_mig29.GetEnumerator();
			while (enumerator4.MoveNext())
			{
				go = (GameObject) RuntimeServices.Coerce(enumerator4.Current, typeof(GameObject));
				if (go != null && go.transform.position.z < my_camera.transform.position.z + 450f)
				{
					pos_enemy = my_camera.camera.WorldToViewportPoint(go.transform.position);
					point_x = pos_enemy.x - pos_bullet.x;
					point_y = pos_enemy.y - pos_bullet.y;
					if ((!(point_x <= -mig29_size) && !(point_x >= mig29_size)) && !(point_y <= -mig29_size) && !(point_y >= mig29_size))
					{
						curr_mig29_script = go.GetComponent("mig29_script") as mig29_script;
						curr_mig29_script.hp = (int)(curr_mig29_script.hp - damage_var);
						my_gg_script.money = (int)(my_gg_script.money + (1f + damage_var));
						UnityEngine.Object.Destroy(gameObject);
						return;
					}
				}
			}
			IEnumerator enumerator5 = all_bronco.GetEnumerator();
			while (enumerator5.MoveNext())
			{
				go = (GameObject) RuntimeServices.Coerce(enumerator5.Current, typeof(GameObject));
				if (go != null && go.transform.position.z < my_camera.transform.position.z + 450f)
				{
					pos_enemy = my_camera.camera.WorldToViewportPoint(go.transform.position);
					point_x = pos_enemy.x - pos_bullet.x;
					point_y = pos_enemy.y - pos_bullet.y;
					if ((!(point_x <= -bronco_size) && !(point_x >= bronco_size)) && !(point_y <= -bronco_size) && !(point_y >= bronco_size))
					{
						curr_bronco_script = go.GetComponent("bronco_script") as bronco_script;
						curr_bronco_script.hp = (int)(curr_bronco_script.hp - damage_var);
						my_gg_script.money = (int)(my_gg_script.money + (1f + damage_var));
						UnityEngine.Object.Destroy(gameObject);
						return;
					}
				}
			}
			IEnumerator enumerator6 = all_stealth.GetEnumerator();
			while (enumerator6.MoveNext())
			{
				go = (GameObject) RuntimeServices.Coerce(enumerator6.Current, typeof(GameObject));
				if (go != null && go.transform.position.z < my_camera.transform.position.z + 450f)
				{
					pos_enemy = my_camera.camera.WorldToViewportPoint(go.transform.position);
					point_x = pos_enemy.x - pos_bullet.x;
					point_y = pos_enemy.y - pos_bullet.y;
					if ((!(point_x <= -stealth_size) && !(point_x >= stealth_size)) && !(point_y <= -stealth_size) && !(point_y >= stealth_size))
					{
						curr_stealth_script = go.GetComponent("stealth_script") as stealth_script;
						curr_stealth_script.hp = (int)(curr_stealth_script.hp - damage_var);
						my_gg_script.money = (int)(my_gg_script.money + (1f + damage_var));
						UnityEngine.Object.Destroy(gameObject);
						return;
					}
				}
			}
			IEnumerator enumerator7 = all_tank2.GetEnumerator();
			while (enumerator7.MoveNext())
			{
				go = (GameObject) RuntimeServices.Coerce(enumerator7.Current, typeof(GameObject));
				if (go != null && go.transform.position.z < my_camera.transform.position.z + 450f)
				{
					pos_enemy = my_camera.camera.WorldToViewportPoint(go.transform.position);
					point_x = pos_enemy.x - pos_bullet.x;
					point_y = pos_enemy.y - pos_bullet.y;
					if ((!(point_x <= -tank2_size) && !(point_x >= tank2_size)) && !(point_y <= -tank2_size) && !(point_y >= tank2_size))
					{
						curr_tank2_script = go.GetComponent("tank2_script") as tank2_script;
						curr_tank2_script.hp = (int)(curr_tank2_script.hp - damage_var);
						my_gg_script.money = (int)(my_gg_script.money + (1f + damage_var));
						UnityEngine.Object.Destroy(gameObject);
						return;
					}
				}
			}
			IEnumerator enumerator8 = all_f111.GetEnumerator();
			while (enumerator8.MoveNext())
			{
				go = (GameObject) RuntimeServices.Coerce(enumerator8.Current, typeof(GameObject));
				if (go != null && go.transform.position.z < my_camera.transform.position.z + 450f)
				{
					pos_enemy = my_camera.camera.WorldToViewportPoint(go.transform.position);
					point_x = pos_enemy.x - pos_bullet.x;
					point_y = pos_enemy.y - pos_bullet.y;
					if ((!(point_x <= -f111_size) && !(point_x >= f111_size)) && !(point_y <= -f111_size) && !(point_y >= f111_size))
					{
						curr_f111_script = go.GetComponent("f111_script") as f111_script;
						curr_f111_script.hp = (int)(curr_f111_script.hp - damage_var);
						my_gg_script.money = (int)(my_gg_script.money + (1f + damage_var));
						UnityEngine.Object.Destroy(gameObject);
						return;
					}
				}
			}
			IEnumerator enumerator9 = all_gunsite.GetEnumerator();
			while (enumerator9.MoveNext())
			{
				go = (GameObject) RuntimeServices.Coerce(enumerator9.Current, typeof(GameObject));
				if (go != null && go.transform.position.z < my_camera.transform.position.z + 450f)
				{
					pos_enemy = my_camera.camera.WorldToViewportPoint(go.transform.position);
					point_x = pos_enemy.x - pos_bullet.x;
					point_y = pos_enemy.y - pos_bullet.y;
					if ((!(point_x <= -gunsite_size) && !(point_x >= gunsite_size)) && !(point_y <= -gunsite_size) && !(point_y >= gunsite_size))
					{
						curr_gunsite_script = go.GetComponent("gunsite_script") as gunsite_script;
						curr_gunsite_script.hp = (int)(curr_gunsite_script.hp - damage_var);
						my_gg_script.money = (int)(my_gg_script.money + (1f + damage_var));
						UnityEngine.Object.Destroy(gameObject);
						return;
					}
				}
			}
			IEnumerator enumerator10 = all_mig29_2.GetEnumerator();
			while (enumerator10.MoveNext())
			{
				go = (GameObject) RuntimeServices.Coerce(enumerator10.Current, typeof(GameObject));
				if (go != null && go.transform.position.z < my_camera.transform.position.z + 450f)
				{
					pos_enemy = my_camera.camera.WorldToViewportPoint(go.transform.position);
					point_x = pos_enemy.x - pos_bullet.x;
					point_y = pos_enemy.y - pos_bullet.y;
					if ((!(point_x <= -mig29_2_size) && !(point_x >= mig29_2_size)) && !(point_y <= -mig29_2_size) && !(point_y >= mig29_2_size))
					{
						curr_mig29_2_script = go.GetComponent("mig29_2_script") as mig29_2_script;
						curr_mig29_2_script.hp = (int)(curr_mig29_2_script.hp - damage_var);
						my_gg_script.money = (int)(my_gg_script.money + (1f + damage_var));
						UnityEngine.Object.Destroy(gameObject);
						return;
					}
				}
			}
			IEnumerator enumerator11 = all_truck.GetEnumerator();
			while (enumerator11.MoveNext())
			{
				go = (GameObject) RuntimeServices.Coerce(enumerator11.Current, typeof(GameObject));
				if (go != null && go.transform.position.z < my_camera.transform.position.z + 450f)
				{
					pos_enemy = my_camera.camera.WorldToViewportPoint(go.transform.position);
					point_x = pos_enemy.x - pos_bullet.x;
					point_y = pos_enemy.y - pos_bullet.y;
					if ((!(point_x <= -truck_size) && !(point_x >= truck_size)) && !(point_y <= -truck_size) && !(point_y >= truck_size))
					{
						curr_truck_script = go.GetComponent("truck_script") as truck_script;
						curr_truck_script.hp = (int)(curr_truck_script.hp - damage_var);
						my_gg_script.money = (int)(my_gg_script.money + (1f + damage_var));
						UnityEngine.Object.Destroy(gameObject);
						return;
					}
				}
			}
			IEnumerator enumerator12 = all_tank3.GetEnumerator();
			while (enumerator12.MoveNext())
			{
				go = (GameObject) RuntimeServices.Coerce(enumerator12.Current, typeof(GameObject));
				if (go != null && go.transform.position.z < my_camera.transform.position.z + 450f)
				{
					pos_enemy = my_camera.camera.WorldToViewportPoint(go.transform.position);
					point_x = pos_enemy.x - pos_bullet.x;
					point_y = pos_enemy.y - pos_bullet.y;
					if ((!(point_x <= -tank3_size) && !(point_x >= tank3_size)) && !(point_y <= -tank3_size) && !(point_y >= tank3_size))
					{
						curr_tank3_script = go.GetComponent("tank3_script") as tank3_script;
						curr_tank3_script.hp = (int)(curr_tank3_script.hp - damage_var);
						my_gg_script.money = (int)(my_gg_script.money + (1f + damage_var));
						UnityEngine.Object.Destroy(gameObject);
						return;
					}
				}
			}
			IEnumerator enumerator13 = all_boss1.GetEnumerator();
			while (enumerator13.MoveNext())
			{
				go = (GameObject) RuntimeServices.Coerce(enumerator13.Current, typeof(GameObject));
				if (go != null && go.transform.position.z < my_camera.transform.position.z + 450f)
				{
					pos_enemy = my_camera.camera.WorldToViewportPoint(go.transform.position);
					point_x = pos_enemy.x - pos_bullet.x;
					point_y = pos_enemy.y - pos_bullet.y;
					if ((!(point_x <= -boss1_size) && !(point_x >= boss1_size)) && !(point_y <= -boss1_size) && !(point_y >= boss1_size))
					{
						curr_boss1_script = go.GetComponent("boss1_script") as boss1_script;
						// Here damage_var is subtracted straight from hp, without the int
						// conversion used by the other groups.
						curr_boss1_script.hp = curr_boss1_script.hp - damage_var;
						my_gg_script.money = (int)(my_gg_script.money + (1f + damage_var));
						UnityEngine.Object.Destroy(gameObject);
						return;
					}
				}
			}
			IEnumerator enumerator14 = all_boss2.GetEnumerator();
			while (enumerator14.MoveNext())
			{
				go = (GameObject) RuntimeServices.Coerce(enumerator14.Current, typeof(GameObject));
				// From this group on, the enemy must also be strictly ahead of the camera in z, so
				// objects at or behind the camera plane are not tested.
				if (go != null && (go.transform.position.z < my_camera.transform.position.z + 450f) && !(go.transform.position.z <= my_camera.transform.position.z))
				{
					pos_enemy = my_camera.camera.WorldToViewportPoint(go.transform.position);
					point_x = pos_enemy.x - pos_bullet.x;
					point_y = pos_enemy.y - pos_bullet.y;
					// Also needs the enemy's viewport y strictly between 0 and 1, meaning
					// vertically within the screen, before the box test applies.
					if (((!(pos_enemy.y <= 0f) && !(pos_enemy.y >= 1f)) && !(point_x <= -boss2_size) && !(point_x >= boss2_size)) && !(point_y <= -boss2_size) && !(point_y >= boss2_size))
					{
						curr_boss2_script = go.GetComponent("boss2_script") as boss2_script;
						curr_boss2_script.hp = (int)(curr_boss2_script.hp - damage_var);
						my_gg_script.money = (int)(my_gg_script.money + (1f + damage_var));
						UnityEngine.Object.Destroy(gameObject);
						return;
					}
				}
			}
			IEnumerator enumerator15 = all_boss3.GetEnumerator();
			while (enumerator15.MoveNext())
			{
				go = (GameObject) RuntimeServices.Coerce(enumerator15.Current, typeof(GameObject));
				if (go != null && (go.transform.position.z < my_camera.transform.position.z + 450f) && !(go.transform.position.z <= my_camera.transform.position.z))
				{
					pos_enemy = my_camera.camera.WorldToViewportPoint(go.transform.position);
					point_x = pos_enemy.x - pos_bullet.x;
					point_y = pos_enemy.y - pos_bullet.y;
					if (((!(pos_enemy.y <= 0f) && !(pos_enemy.y >= 1f)) && !(point_x <= -boss3_size) && !(point_x >= boss3_size)) && !(point_y <= -boss3_size) && !(point_y >= boss3_size))
					{
						curr_boss3_script = go.GetComponent("boss3_script") as boss3_script;
						curr_boss3_script.hp = (int)(curr_boss3_script.hp - damage_var);
						my_gg_script.money = (int)(my_gg_script.money + (1f + damage_var));
						UnityEngine.Object.Destroy(gameObject);
						return;
					}
				}
			}
			IEnumerator enumerator16 = all_train1.GetEnumerator();
			while (enumerator16.MoveNext())
			{
				go = (GameObject) RuntimeServices.Coerce(enumerator16.Current, typeof(GameObject));
				if (go != null && (go.transform.position.z < my_camera.transform.position.z + 450f) && !(go.transform.position.z <= my_camera.transform.position.z))
				{
					pos_enemy = my_camera.camera.WorldToViewportPoint(go.transform.position);
					point_x = pos_enemy.x - pos_bullet.x;
					point_y = pos_enemy.y - pos_bullet.y;
					// The vertical half-extent is size / 1.3: 0.1 / 1.3 ≈ 0.077. That makes the
					// box about 20% of the screen wide and about 15% tall.
					if (((!(pos_enemy.y <= 0f) && !(pos_enemy.y >= 1f)) && !(point_x <= -train1_size) && !(point_x >= train1_size)) && !(point_y <= -train1_size / 1.3f) && !(point_y >= train1_size / 1.3f))
					{
						curr_train1_script = go.GetComponent("train1_script") as train1_script;
						curr_train1_script.hp = (int)(curr_train1_script.hp - damage_var);
						my_gg_script.money = (int)(my_gg_script.money + (1f + damage_var));
						UnityEngine.Object.Destroy(gameObject);
						return;
					}
				}
			}
			IEnumerator enumerator17 = all_train2.GetEnumerator();
			while (enumerator17.MoveNext())
			{
				go = (GameObject) RuntimeServices.Coerce(enumerator17.Current, typeof(GameObject));
				if (go != null && (go.transform.position.z < my_camera.transform.position.z + 450f) && !(go.transform.position.z <= my_camera.transform.position.z))
				{
					pos_enemy = my_camera.camera.WorldToViewportPoint(go.transform.position);
					point_x = pos_enemy.x - pos_bullet.x;
					point_y = pos_enemy.y - pos_bullet.y;
					// Same shape as train1: about 0.1 half-width and about 0.077 half-height.
					if (((!(pos_enemy.y <= 0f) && !(pos_enemy.y >= 1f)) && !(point_x <= -train2_size) && !(point_x >= train2_size)) && !(point_y <= -train2_size / 1.3f) && !(point_y >= train2_size / 1.3f))
					{
						curr_train2_script = go.GetComponent("train2_script") as train2_script;
						curr_train2_script.hp = (int)(curr_train2_script.hp - damage_var);
						my_gg_script.money = (int)(my_gg_script.money + (1f + damage_var));
						UnityEngine.Object.Destroy(gameObject);
						return;
					}
				}
			}
			IEnumerator enumerator18 = all_booth.GetEnumerator();
			while (enumerator18.MoveNext())
			{
				go = (GameObject) RuntimeServices.Coerce(enumerator18.Current, typeof(GameObject));
				if (go != null && (go.transform.position.z < my_camera.transform.position.z + 450f) && !(go.transform.position.z <= my_camera.transform.position.z))
				{
					pos_enemy = my_camera.camera.WorldToViewportPoint(go.transform.position);
					point_x = pos_enemy.x - pos_bullet.x;
					point_y = pos_enemy.y - pos_bullet.y;
					// Same rule as boss2: ahead of the camera, within the screen vertically, then
					// a ±0.1 box.
					if (((!(pos_enemy.y <= 0f) && !(pos_enemy.y >= 1f)) && !(point_x <= -booth_size) && !(point_x >= booth_size)) && !(point_y <= -booth_size) && !(point_y >= booth_size))
					{
						curr_booth_script = go.GetComponent("booth_script") as booth_script;
						curr_booth_script.hp = (int)(curr_booth_script.hp - damage_var);
						my_gg_script.money = (int)(my_gg_script.money + (1f + damage_var));
						UnityEngine.Object.Destroy(gameObject);
						return;
					}
				}
			}
			IEnumerator enumerator19 = all_boss5_core.GetEnumerator();
			while (enumerator19.MoveNext())
			{
				go = (GameObject) RuntimeServices.Coerce(enumerator19.Current, typeof(GameObject));
				if (go != null && (go.transform.position.z < my_camera.transform.position.z + 450f) && !(go.transform.position.z <= my_camera.transform.position.z))
				{
					pos_enemy = my_camera.camera.WorldToViewportPoint(go.transform.position);
					point_x = pos_enemy.x - pos_bullet.x;
					point_y = pos_enemy.y - pos_bullet.y;
					if (((!(pos_enemy.y <= 0f) && !(pos_enemy.y >= 1f)) && !(point_x <= -boss5_core_size) && !(point_x >= boss5_core_size)) && !(point_y <= -boss5_core_size) && !(point_y >= boss5_core_size))
					{
						curr_boss5_core_script = go.GetComponent("boss5_core_script") as boss5_core_script;
						curr_boss5_core_script.hp = (int)(curr_boss5_core_script.hp - damage_var);
						my_gg_script.money = (int)(my_gg_script.money + (1f + damage_var));
						UnityEngine.Object.Destroy(gameObject);
						return;
					}
				}
			}
			IEnumerator enumerator20 = all_kosmo.GetEnumerator();
			while (enumerator20.MoveNext())
			{
				go = (GameObject) RuntimeServices.Coerce(enumerator20.Current, typeof(GameObject));
				if (go != null && (go.transform.position.z < my_camera.transform.position.z + 450f) && !(go.transform.position.z <= my_camera.transform.position.z))
				{
					pos_enemy = my_camera.camera.WorldToViewportPoint(go.transform.position);
					point_x = pos_enemy.x - pos_bullet.x;
					point_y = pos_enemy.y - pos_bullet.y;
					if (((!(pos_enemy.y <= 0f) && !(pos_enemy.y >= 1f)) && !(point_x <= -kosmo_size) && !(point_x >= kosmo_size)) && !(point_y <= -kosmo_size) && !(point_y >= kosmo_size))
					{
						curr_kosmo_script = go.GetComponent("kosmo_script") as kosmo_script;
						curr_kosmo_script.hp = (int)(curr_kosmo_script.hp - damage_var);
						my_gg_script.money = (int)(my_gg_script.money + (1f + damage_var));
						UnityEngine.Object.Destroy(gameObject);
						return;
					}
				}
			}
			IEnumerator enumerator21 = all_boss4.GetEnumerator();
			while (enumerator21.MoveNext())
			{
				go = (GameObject) RuntimeServices.Coerce(enumerator21.Current, typeof(GameObject));
				// This last group is tested up to 600 units ahead of the camera in z, farther than
				// the 450 used for the others.
				if (go != null && (go.transform.position.z < my_camera.transform.position.z + 600f) && !(go.transform.position.z <= my_camera.transform.position.z))
				{
					pos_enemy = my_camera.camera.WorldToViewportPoint(go.transform.position);
					point_x = pos_enemy.x - pos_bullet.x;
					point_y = pos_enemy.y - pos_bullet.y;
					// Fetched before the box test, because the vertical size depends on the
					// target's mode fields.
					curr_boss4_script = go.GetComponent("boss4_script") as boss4_script;
					float height_factor;
					// When mode is 1 and mode1_z is 2, the vertical half-extent triples, from 0.1
					// to 0.3. In every other state it stays 0.1.
					if (curr_boss4_script.mode == 1 && curr_boss4_script.mode1_z == 2)
					{
						height_factor = 3f;
					}
					else
					{
						height_factor = 1f;
					}
					// The enemy's viewport y may reach up to 1.5, so a target partly above the top
					// edge can still be hit. For example, with height_factor 3, a y offset of 0.25
					// hits, but with factor 1 it misses.
					if ((((!(pos_enemy.y <= 0f) && !(pos_enemy.y >= 1.5f)) && !(point_x <= -boss4_size) && !(point_x >= boss4_size)) && !(point_y <= -boss4_size * height_factor) && !(point_y >= boss4_size * height_factor)))
					{
						// The component fetched above is reused. hp is truncated to int and the
						// reward matches the other groups.
						curr_boss4_script.hp = (int)(curr_boss4_script.hp - damage_var);
						my_gg_script.money = (int)(my_gg_script.money + (1f + damage_var));
						UnityEngine.Object.Destroy(gameObject);
						return;
					}
				}
			}
		}
	}

	/// <summary>
	/// Disabling the component stops Unity from calling Update, so the bullet neither moves, speeds
	/// up nor checks hits until play is called.
	/// </summary>
	public virtual void pause()
	{
		enabled = false;
	}

	/// <summary>
	/// Re-enables Update. The bullet resumes from its stored speed and frame counter.
	/// </summary>
	public virtual void play()
	{
		enabled = true;
	}
}
