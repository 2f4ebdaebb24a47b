/*
 * Drives a homing rocket that steers toward a randomly chosen enemy, moves a fixed distance per
 * frame and damages the first enemy it overlaps on screen. Start snapshots every enemy type by tag
 * and picks a target from those close enough along z to the camera. Each Update turns toward that
 * target, or toward a point far ahead while it has none, and re-runs the pick whenever the target
 * is null. The rocket then moves and tests for a hit. It removes itself and spawns the exp prefab
 * on a hit, when its step count passes 200, or when it is more than 500 units past the camera on
 * z. Because the tag arrays are filled only once, enemies created after this rocket's Start are
 * never targeted or hit; destroyed ones drop out through Unity's null comparison.
 */
using System;
using UnityEngine;

[Serializable]
public class rocket_script : MonoBehaviour
{
	/// <summary>
	/// World units moved per Update call along the rocket's local -z axis. There is no
	/// Time.deltaTime factor, so distance per second follows the frame rate; 200 steps at 3 is
	/// about 600 units before the step timeout.
	/// </summary>
	private float speed = 3;

	/// <summary>
	/// Rocket position in viewport coordinates, where x and y run 0 to 1 across the camera's view.
	/// Update recomputes it after each move, so hit tests compare the enemy against where the
	/// rocket is now.
	/// </summary>
	private Vector3 pos_bullet;

	/// <summary>
	/// Object found by the name gg; only its x position is read, to build the fallback aim point
	/// when there is no target.
	/// </summary>
	private GameObject my_gg;

	/// <summary>
	/// Read once in Start, for its game_mode value.
	/// </summary>
	private gg_script my_gg_script;

	/// <summary>
	/// Object found by the name camera. Its z position sets every range limit, and its Camera
	/// component does all viewport projections.
	/// </summary>
	private GameObject my_camera;

	/// <summary>
	/// Horizontal viewport offset, enemy minus rocket, for the enemy tested most recently. It is
	/// public and overwritten for each candidate, so after a frame it holds the last pair checked.
	/// </summary>
	public float point_x;

	/// <summary>
	/// Vertical viewport offset, enemy minus rocket, written alongside point_x.
	/// </summary>
	public float point_y;

	/// <summary>
	/// Viewport position of the enemy currently under test; scratch state reused for every
	/// candidate.
	/// </summary>
	private Vector3 pos_enemy;

	/// <summary>
	/// Snapshot taken in Start; it is never refreshed. Destroyed entries stay in the array but
	/// compare equal to null, and every loop skips them.
	/// </summary>
	private GameObject[] all_tank1;

	private tank1_script curr_tank1_script;

	/// <summary>
	/// Hit box half-width in viewport units. For tank1 only, the vertical half-height is half of
	/// this, 0.025, so the box is twice as wide as it is tall.
	/// </summary>
	private float tank1_size = 0.05f;

	private GameObject[] all_f16;

	private f16_script curr_f16_script;

	/// <summary>
	/// A size of 0.08 means the enemy's screen point must lie within 0.08 of the viewport width and
	/// height of the rocket's point.
	/// </summary>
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

	private float tank2_size = 0.05f;

	private GameObject[] all_f111;

	private f111_script curr_f111_script;

	private float f111_size = 0.05f;

	private GameObject[] all_gunsite;

	private gunsite_script curr_gunsite_script;

	private float gunsite_size = 0.05f;

	private GameObject[] all_mig29_2;

	private mig29_2_script curr_mig29_2_script;

	private float mig29_2_size = 0.05f;

	private GameObject[] all_truck;

	private truck_script curr_truck_script;

	private float truck_size = 0.05f;

	private GameObject[] all_tank3;

	private tank3_script curr_tank3_script;

	private float tank3_size = 0.05f;

	private GameObject[] all_boss1;

	private boss1_script curr_boss1_script;

	private float boss1_size = 0.05f;

	private GameObject[] all_boss2;

	private boss2_script curr_boss2_script;

	/// <summary>
	/// boss2 uses 0.1. The later types below use 0.12, the largest screen boxes in the file.
	/// </summary>
	private float boss2_size = 0.1f;

	private GameObject cur_enemy;

	private GameObject[] all_boss3;

	private boss3_script curr_boss3_script;

	private float boss3_size = 0.12f;

	private GameObject[] all_train1;

	private train1_script curr_train1_script;

	private float train1_size = 0.12f;

	private GameObject[] all_train2;

	private train2_script curr_train2_script;

	private float train2_size = 0.12f;

	private GameObject[] all_booth;

	private booth_script curr_booth_script;

	private float booth_size = 0.12f;

	private GameObject[] all_boss5_core;

	private boss5_core_script curr_boss5_core_script;

	private float boss5_core_size = 0.12f;

	private GameObject[] all_kosmo;

	private kosmo_script curr_kosmo_script;

	private float kosmo_size = 0.12f;

	private GameObject[] all_boss4;

	private boss4_script curr_boss4_script;

	private float boss4_size = 0.12f;

	/// <summary>
	/// Candidate list for random targeting, with a fixed capacity of 100. The gathering loops write
	/// at enemy_count without a bounds check, so they rely on no more than 100 enemies qualifying
	/// at once.
	/// </summary>
	private GameObject[] all_enemy = new GameObject[100];

	/// <summary>
	/// Number of valid entries at the front of all_enemy. Entries past it can be stale from an
	/// earlier gather but are never read, because every loop stops at enemy_count.
	/// </summary>
	private int enemy_count;

	/// <summary>
	/// Null until a pick succeeds. It becomes null again once the chosen object is destroyed,
	/// through Unity's overloaded ==, which sends Update back into re-targeting.
	/// </summary>
	private GameObject target_enemy;

	/// <summary>
	/// Index for the target-picking loops, kept as a field.
	/// </summary>
	private int i;

	/// <summary>
	/// Counts Update calls that get past the z-range check; it drives the lifetime limit.
	/// </summary>
	private int step;

	/// <summary>
	/// Prefab spawned at the rocket's position and rotation on every way it ends: out of range,
	/// timed out, or hit.
	/// </summary>
	public GameObject exp;

	/// <summary>
	/// Damage subtracted from an enemy's hp on a hit. It is set in Start to 5, or to 3 in game_mode
	/// 3.
	/// </summary>
	private float damage_var;

	/// <summary>
	/// Runs once before the first Update. It resolves the scene objects, snapshots the enemy
	/// arrays, builds the first candidate list, picks a target and sets damage. The name lookups
	/// must come first, since every range test reads my_camera.
	/// </summary>
	public virtual void Start()
	{
		// GameObject.Find returns null when no active object has this name. The next line would
		// then throw, so the scene must hold active objects named gg and camera.
		my_gg = GameObject.Find("gg");
		// The string form of GetComponent with an as-cast gives null if gg carries no gg_script;
		// game_mode is read from it at the end of Start.
		my_gg_script = my_gg.GetComponent("gg_script") as gg_script;
		my_camera = GameObject.Find("camera");
		// FindGameObjectsWithTag returns only active objects and an empty array when none match.
		// The loops below then simply add nothing for that type.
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
		// Initial viewport position. Update recomputes it after moving, before any hit test reads
		// it.
		pos_bullet = my_camera.camera.WorldToViewportPoint(transform.position);
		// The first thirteen types (tank1 through boss1) are accepted with only an upper bound: z
		// below camera z + 450. With the camera at z 100, anything with z under 550 qualifies,
		// including objects at or behind the camera's z.
		foreach (GameObject candidate in all_tank1)
		{
			if (candidate != null)
			{
				if (candidate.transform.position.z < my_camera.transform.position.z + 450)
				{
					// Candidates are appended in the fixed type order of these loops. The random
					// pick below is uniform over the whole list, not by type.
					all_enemy[enemy_count] = candidate;
					enemy_count++;
				}
			}
		}
		foreach (GameObject candidate in all_f16)
		{
			if (candidate != null)
			{
				if (candidate.transform.position.z < my_camera.transform.position.z + 450)
				{
					all_enemy[enemy_count] = candidate;
					enemy_count++;
				}
			}
		}
		foreach (GameObject candidate in all_ling)
		{
			if (candidate != null)
			{
				if (candidate.transform.position.z < my_camera.transform.position.z + 450)
				{
					all_enemy[enemy_count] = candidate;
					enemy_count++;
				}
			}
		}
		foreach (GameObject candidate in all_mig29)
		{
			if (candidate != null)
			{
				if (candidate.transform.position.z < my_camera.transform.position.z + 450)
				{
					all_enemy[enemy_count] = candidate;
					enemy_count++;
				}
			}
		}
		foreach (GameObject candidate in all_bronco)
		{
			if (candidate != null)
			{
				if (candidate.transform.position.z < my_camera.transform.position.z + 450)
				{
					all_enemy[enemy_count] = candidate;
					enemy_count++;
				}
			}
		}
		foreach (GameObject candidate in all_stealth)
		{
			if (candidate != null)
			{
				if (candidate.transform.position.z < my_camera.transform.position.z + 450)
				{
					all_enemy[enemy_count] = candidate;
					enemy_count++;
				}
			}
		}
		foreach (GameObject candidate in all_tank2)
		{
			if (candidate != null)
			{
				if (candidate.transform.position.z < my_camera.transform.position.z + 450)
				{
					all_enemy[enemy_count] = candidate;
					enemy_count++;
				}
			}
		}
		foreach (GameObject candidate in all_f111)
		{
			if (candidate != null)
			{
				if (candidate.transform.position.z < my_camera.transform.position.z + 450)
				{
					all_enemy[enemy_count] = candidate;
					enemy_count++;
				}
			}
		}
		foreach (GameObject candidate in all_gunsite)
		{
			if (candidate != null)
			{
				if (candidate.transform.position.z < my_camera.transform.position.z + 450)
				{
					all_enemy[enemy_count] = candidate;
					enemy_count++;
				}
			}
		}
		foreach (GameObject candidate in all_mig29_2)
		{
			if (candidate != null)
			{
				if (candidate.transform.position.z < my_camera.transform.position.z + 450)
				{
					all_enemy[enemy_count] = candidate;
					enemy_count++;
				}
			}
		}
		foreach (GameObject candidate in all_truck)
		{
			if (candidate != null)
			{
				if (candidate.transform.position.z < my_camera.transform.position.z + 450)
				{
					all_enemy[enemy_count] = candidate;
					enemy_count++;
				}
			}
		}
		foreach (GameObject candidate in all_tank3)
		{
			if (candidate != null)
			{
				if (candidate.transform.position.z < my_camera.transform.position.z + 450)
				{
					all_enemy[enemy_count] = candidate;
					enemy_count++;
				}
			}
		}
		foreach (GameObject candidate in all_boss1)
		{
			if (candidate != null)
			{
				if (candidate.transform.position.z < my_camera.transform.position.z + 450)
				{
					all_enemy[enemy_count] = candidate;
					enemy_count++;
				}
			}
		}
		// From boss2 onward a lower bound is added, so the object must lie strictly between camera
		// z and camera z + 450. With the camera at z 100, that means 100 < z < 550.
		foreach (GameObject candidate in all_boss2)
		{
			if (candidate != null)
			{
				if (candidate.transform.position.z < my_camera.transform.position.z + 450)
				{
					if (candidate.transform.position.z > my_camera.transform.position.z)
					{
						all_enemy[enemy_count] = candidate;
						enemy_count++;
					}
				}
			}
		}
		foreach (GameObject candidate in all_boss3)
		{
			if (candidate != null)
			{
				if (candidate.transform.position.z < my_camera.transform.position.z + 450)
				{
					if (candidate.transform.position.z > my_camera.transform.position.z)
					{
						all_enemy[enemy_count] = candidate;
						enemy_count++;
					}
				}
			}
		}
		foreach (GameObject candidate in all_train1)
		{
			if (candidate != null)
			{
				if (candidate.transform.position.z < my_camera.transform.position.z + 450)
				{
					if (candidate.transform.position.z > my_camera.transform.position.z)
					{
						all_enemy[enemy_count] = candidate;
						enemy_count++;
					}
				}
			}
		}
		foreach (GameObject candidate in all_train2)
		{
			if (candidate != null)
			{
				if (candidate.transform.position.z < my_camera.transform.position.z + 450)
				{
					if (candidate.transform.position.z > my_camera.transform.position.z)
					{
						all_enemy[enemy_count] = candidate;
						enemy_count++;
					}
				}
			}
		}
		foreach (GameObject candidate in all_booth)
		{
			if (candidate != null)
			{
				if (candidate.transform.position.z < my_camera.transform.position.z + 450)
				{
					if (candidate.transform.position.z > my_camera.transform.position.z)
					{
						all_enemy[enemy_count] = candidate;
						enemy_count++;
					}
				}
			}
		}
		foreach (GameObject candidate in all_boss5_core)
		{
			if (candidate != null)
			{
				if (candidate.transform.position.z < my_camera.transform.position.z + 450)
				{
					if (candidate.transform.position.z > my_camera.transform.position.z)
					{
						all_enemy[enemy_count] = candidate;
						enemy_count++;
					}
				}
			}
		}
		foreach (GameObject candidate in all_kosmo)
		{
			if (candidate != null)
			{
				if (candidate.transform.position.z < my_camera.transform.position.z + 450)
				{
					if (candidate.transform.position.z > my_camera.transform.position.z)
					{
						all_enemy[enemy_count] = candidate;
						enemy_count++;
					}
				}
			}
		}
		foreach (GameObject candidate in all_boss4)
		{
			if (candidate != null)
			{
				if (candidate.transform.position.z < my_camera.transform.position.z + 450)
				{
					if (candidate.transform.position.z > my_camera.transform.position.z)
					{
						all_enemy[enemy_count] = candidate;
						enemy_count++;
					}
				}
			}
		}
		// Maps a random value to an index from 0 to enemy_count - 1. For 4 candidates and value
		// 0.6: 0.6 * 4 = 2.4, ceil 3, minus 1 gives index 2. If Random.value is exactly 0, or
		// enemy_count is 0, the result is -1, nothing matches and target_enemy stays null.
		float target_index = Mathf.Ceil(UnityEngine.Random.value * enemy_count) - 1f;
		i = 0;
		// Scans for the slot whose index equals target_index. Comparing the int with the float is
		// exact here, because target_index is always a whole number.
		while (i < enemy_count)
		{
			if (i == target_index)
			{
				target_enemy = all_enemy[i];
			}
			i++;
		}
		// Default damage. game_mode comes from gg_script and is read only here, so a later change
		// of mode does not affect rockets already fired.
		damage_var = 5f;
		if (my_gg_script.game_mode == 3)
		{
			damage_var = 3f;
		}
	}

	/// <summary>
	/// Each call does five things in order: steer toward the target or the fallback point, re-pick
	/// a target if needed, move, check the two lifetime limits, then run the hit tests. Hit tests
	/// run type by type in the same order as the gathering loops, and the first overlap found ends
	/// the rocket.
	/// </summary>
	public virtual void Update()
	{
		if (target_enemy != null)
		{
			// LookRotation of (self minus target) points the local +z axis away from the target.
			// The Translate along -forward below therefore carries the rocket toward it. Slerp by
			// 0.3 closes 30% of the remaining angle per call, so after 3 calls about 66% of the
			// turn is done (1 - 0.7^3).
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(transform.position - target_enemy.transform.position), 0.3f);
		}
		else
		{
			// Fallback aim point: gg's x, the rocket's own y, and 500 units beyond the rocket's
			// own z. The rocket keeps heading toward larger z while drifting sideways toward gg's
			// x.
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(transform.position - new Vector3(my_gg.transform.position.x, transform.position.y, transform.position.z + 500f)), 0.3f);
			// Rebuilds the candidate list from scratch with the same filters as Start. The
			// snapshots from Start are reused, so newer enemies are still not seen.
			enemy_count = 0;
			foreach (GameObject candidate in all_tank1)
			{
				if (candidate != null)
				{
					if (candidate.transform.position.z < my_camera.transform.position.z + 450)
					{
						all_enemy[enemy_count] = candidate;
						enemy_count++;
					}
				}
			}
			foreach (GameObject candidate in all_f16)
			{
				if (candidate != null)
				{
					if (candidate.transform.position.z < my_camera.transform.position.z + 450)
					{
						all_enemy[enemy_count] = candidate;
						enemy_count++;
					}
				}
			}
			foreach (GameObject candidate in all_ling)
			{
				if (candidate != null)
				{
					if (candidate.transform.position.z < my_camera.transform.position.z + 450)
					{
						all_enemy[enemy_count] = candidate;
						enemy_count++;
					}
				}
			}
			foreach (GameObject candidate in all_mig29)
			{
				if (candidate != null)
				{
					if (candidate.transform.position.z < my_camera.transform.position.z + 450)
					{
						all_enemy[enemy_count] = candidate;
						enemy_count++;
					}
				}
			}
			foreach (GameObject candidate in all_bronco)
			{
				if (candidate != null)
				{
					if (candidate.transform.position.z < my_camera.transform.position.z + 450)
					{
						all_enemy[enemy_count] = candidate;
						enemy_count++;
					}
				}
			}
			foreach (GameObject candidate in all_stealth)
			{
				if (candidate != null)
				{
					if (candidate.transform.position.z < my_camera.transform.position.z + 450)
					{
						all_enemy[enemy_count] = candidate;
						enemy_count++;
					}
				}
			}
			foreach (GameObject candidate in all_tank2)
			{
				if (candidate != null)
				{
					if (candidate.transform.position.z < my_camera.transform.position.z + 450)
					{
						all_enemy[enemy_count] = candidate;
						enemy_count++;
					}
				}
			}
			foreach (GameObject candidate in all_f111)
			{
				if (candidate != null)
				{
					if (candidate.transform.position.z < my_camera.transform.position.z + 450)
					{
						all_enemy[enemy_count] = candidate;
						enemy_count++;
					}
				}
			}
			foreach (GameObject candidate in all_gunsite)
			{
				if (candidate != null)
				{
					if (candidate.transform.position.z < my_camera.transform.position.z + 450)
					{
						all_enemy[enemy_count] = candidate;
						enemy_count++;
					}
				}
			}
			foreach (GameObject candidate in all_mig29_2)
			{
				if (candidate != null)
				{
					if (candidate.transform.position.z < my_camera.transform.position.z + 450)
					{
						all_enemy[enemy_count] = candidate;
						enemy_count++;
					}
				}
			}
			foreach (GameObject candidate in all_truck)
			{
				if (candidate != null)
				{
					if (candidate.transform.position.z < my_camera.transform.position.z + 450)
					{
						all_enemy[enemy_count] = candidate;
						enemy_count++;
					}
				}
			}
			foreach (GameObject candidate in all_tank3)
			{
				if (candidate != null)
				{
					if (candidate.transform.position.z < my_camera.transform.position.z + 450)
					{
						all_enemy[enemy_count] = candidate;
						enemy_count++;
					}
				}
			}
			foreach (GameObject candidate in all_boss1)
			{
				if (candidate != null)
				{
					if (candidate.transform.position.z < my_camera.transform.position.z + 450)
					{
						all_enemy[enemy_count] = candidate;
						enemy_count++;
					}
				}
			}
			foreach (GameObject candidate in all_boss2)
			{
				if (candidate != null)
				{
					if (candidate.transform.position.z < my_camera.transform.position.z + 450)
					{
						if (candidate.transform.position.z > my_camera.transform.position.z)
						{
							all_enemy[enemy_count] = candidate;
							enemy_count++;
						}
					}
				}
			}
			foreach (GameObject candidate in all_boss3)
			{
				if (candidate != null)
				{
					if (candidate.transform.position.z < my_camera.transform.position.z + 450)
					{
						if (candidate.transform.position.z > my_camera.transform.position.z)
						{
							all_enemy[enemy_count] = candidate;
							enemy_count++;
						}
					}
				}
			}
			foreach (GameObject candidate in all_train1)
			{
				if (candidate != null)
				{
					if (candidate.transform.position.z < my_camera.transform.position.z + 450)
					{
						if (candidate.transform.position.z > my_camera.transform.position.z)
						{
							all_enemy[enemy_count] = candidate;
							enemy_count++;
						}
					}
				}
			}
			foreach (GameObject candidate in all_train2)
			{
				if (candidate != null)
				{
					if (candidate.transform.position.z < my_camera.transform.position.z + 450)
					{
						if (candidate.transform.position.z > my_camera.transform.position.z)
						{
							all_enemy[enemy_count] = candidate;
							enemy_count++;
						}
					}
				}
			}
			foreach (GameObject candidate in all_booth)
			{
				if (candidate != null)
				{
					if (candidate.transform.position.z < my_camera.transform.position.z + 450)
					{
						if (candidate.transform.position.z > my_camera.transform.position.z)
						{
							all_enemy[enemy_count] = candidate;
							enemy_count++;
						}
					}
				}
			}
			foreach (GameObject candidate in all_boss5_core)
			{
				if (candidate != null)
				{
					if (candidate.transform.position.z < my_camera.transform.position.z + 450)
					{
						if (candidate.transform.position.z > my_camera.transform.position.z)
						{
							all_enemy[enemy_count] = candidate;
							enemy_count++;
						}
					}
				}
			}
			foreach (GameObject candidate in all_kosmo)
			{
				if (candidate != null)
				{
					if (candidate.transform.position.z < my_camera.transform.position.z + 450)
					{
						if (candidate.transform.position.z > my_camera.transform.position.z)
						{
							all_enemy[enemy_count] = candidate;
							enemy_count++;
						}
					}
				}
			}
			foreach (GameObject candidate in all_boss4)
			{
				if (candidate != null)
				{
					if (candidate.transform.position.z < my_camera.transform.position.z + 450)
					{
						if (candidate.transform.position.z > my_camera.transform.position.z)
						{
							all_enemy[enemy_count] = candidate;
							enemy_count++;
						}
					}
				}
			}
			// Same random pick as in Start. A new target only affects steering from the next call,
			// because this call's rotation already used the fallback point. If nothing qualifies,
			// this gather repeats on every call until something does.
			float target_index = Mathf.Ceil(UnityEngine.Random.value * enemy_count) - 1f;
			i = 0;
			while (i < enemy_count)
			{
				if (i == target_index)
				{
					target_enemy = all_enemy[i];
				}
				i++;
			}
		}
		// Translate works in local space by default, so this moves speed units along local -z, the
		// direction the rotation above faces toward the aim point.
		transform.Translate(-Vector3.forward * speed);
		// A rocket past camera z + 500 is removed. This limit is 50 units beyond the 450 range
		// used to choose and hit enemies.
		if (transform.position.z > my_camera.transform.position.z + 500)
		{
			// Object.Destroy takes effect at the end of the frame, so the Instantiate on the next
			// line still reads this rocket's transform. The return skips the step count and the
			// hit tests for this frame.
			UnityEngine.Object.Destroy(gameObject);
			UnityEngine.Object.Instantiate(exp, transform.position, transform.rotation);
			return;
		}
		// Counts only calls that passed the z-range check above.
		step++;
		// step becomes 201 on the 201st counted call, which is when the rocket is removed.
		if (step > 200)
		{
			UnityEngine.Object.Destroy(gameObject);
			UnityEngine.Object.Instantiate(exp, transform.position, transform.rotation);
			return;
		}
		// Recomputed after the move, so every hit test below uses the rocket's new screen
		// position.
		pos_bullet = my_camera.camera.WorldToViewportPoint(transform.position);
		// Hit tests compare screen positions only, ignoring depth. An enemy counts as hit when its
		// projected point overlaps the rocket's, however far apart the two are along z within the
		// 450 range. Any qualifying enemy can be hit, not only target_enemy.
		foreach (GameObject enemy in all_tank1)
		{
			if (enemy != null)
			{
				if (enemy.transform.position.z < my_camera.transform.position.z + 450)
				{
					// The enemy's pivot point is projected. The box is centred on that point, not
					// on the object's visible bounds.
					pos_enemy = my_camera.camera.WorldToViewportPoint(enemy.transform.position);
					point_x = pos_enemy.x - pos_bullet.x;
					point_y = pos_enemy.y - pos_bullet.y;
					// Example: rocket at (0.50, 0.30), tank at (0.53, 0.32). dx is 0.03, inside
					// ±0.05, and dy is 0.02, inside ±0.025, so it is a hit. At dy 0.03 it would
					// miss, because of the halved vertical bound.
					if (point_x > -tank1_size && point_x < tank1_size && point_y > -tank1_size / 2f && point_y < tank1_size / 2f)
					{
						// Looked up by string name. The enemy object must carry this component, or
						// the hp write on the next line throws.
						curr_tank1_script = (enemy.GetComponent("tank1_script") as tank1_script);
						// hp minus damage is computed as a float and then truncated to int; for
						// example, hp 12 with damage 5 gives 7. Damage values are whole numbers,
						// so no fraction is lost.
						curr_tank1_script.hp = (int)(curr_tank1_script.hp - damage_var);
						// Removing the rocket and returning right away means each rocket damages
						// at most one enemy.
						UnityEngine.Object.Destroy(gameObject);
						UnityEngine.Object.Instantiate(exp, transform.position, transform.rotation);
						return;
					}
				}
			}
		}
		foreach (GameObject enemy in all_f16)
		{
			if (enemy != null)
			{
				if (enemy.transform.position.z < my_camera.transform.position.z + 450)
				{
					pos_enemy = my_camera.camera.WorldToViewportPoint(enemy.transform.position);
					point_x = pos_enemy.x - pos_bullet.x;
					point_y = pos_enemy.y - pos_bullet.y;
					// For f16 and the types after it, the box is square: both offsets must lie
					// within plus or minus the type's size.
					if (point_x > -f16_size && point_x < f16_size && point_y > -f16_size && point_y < f16_size)
					{
						curr_f16_script = (enemy.GetComponent("f16_script") as f16_script);
						curr_f16_script.hp = (int)(curr_f16_script.hp - damage_var);
						UnityEngine.Object.Destroy(gameObject);
						UnityEngine.Object.Instantiate(exp, transform.position, transform.rotation);
						return;
					}
				}
			}
		}
		foreach (GameObject enemy in all_ling)
		{
			if (enemy != null)
			{
				if (enemy.transform.position.z < my_camera.transform.position.z + 450)
				{
					pos_enemy = my_camera.camera.WorldToViewportPoint(enemy.transform.position);
					point_x = pos_enemy.x - pos_bullet.x;
					point_y = pos_enemy.y - pos_bullet.y;
					if (point_x > -ling_size && point_x < ling_size && point_y > -ling_size && point_y < ling_size)
					{
						curr_ling_script = (enemy.GetComponent("ling_script") as ling_script);
						curr_ling_script.hp = (int)(curr_ling_script.hp - damage_var);
						UnityEngine.Object.Destroy(gameObject);
						UnityEngine.Object.Instantiate(exp, transform.position, transform.rotation);
						return;
					}
				}
			}
		}
		foreach (GameObject enemy in all_mig29)
		{
			if (enemy != null)
			{
				if (enemy.transform.position.z < my_camera.transform.position.z + 450)
				{
					pos_enemy = my_camera.camera.WorldToViewportPoint(enemy.transform.position);
					point_x = pos_enemy.x - pos_bullet.x;
					point_y = pos_enemy.y - pos_bullet.y;
					if (point_x > -mig29_size && point_x < mig29_size && point_y > -mig29_size && point_y < mig29_size)
					{
						curr_mig29_script = (enemy.GetComponent("mig29_script") as mig29_script);
						curr_mig29_script.hp = (int)(curr_mig29_script.hp - damage_var);
						UnityEngine.Object.Destroy(gameObject);
						UnityEngine.Object.Instantiate(exp, transform.position, transform.rotation);
						return;
					}
				}
			}
		}
		foreach (GameObject enemy in all_bronco)
		{
			if (enemy != null)
			{
				if (enemy.transform.position.z < my_camera.transform.position.z + 450)
				{
					pos_enemy = my_camera.camera.WorldToViewportPoint(enemy.transform.position);
					point_x = pos_enemy.x - pos_bullet.x;
					point_y = pos_enemy.y - pos_bullet.y;
					if (point_x > -bronco_size && point_x < bronco_size && point_y > -bronco_size && point_y < bronco_size)
					{
						curr_bronco_script = (enemy.GetComponent("bronco_script") as bronco_script);
						curr_bronco_script.hp = (int)(curr_bronco_script.hp - damage_var);
						UnityEngine.Object.Destroy(gameObject);
						UnityEngine.Object.Instantiate(exp, transform.position, transform.rotation);
						return;
					}
				}
			}
		}
		foreach (GameObject enemy in all_stealth)
		{
			if (enemy != null)
			{
				if (enemy.transform.position.z < my_camera.transform.position.z + 450)
				{
					pos_enemy = my_camera.camera.WorldToViewportPoint(enemy.transform.position);
					point_x = pos_enemy.x - pos_bullet.x;
					point_y = pos_enemy.y - pos_bullet.y;
					if (point_x > -stealth_size && point_x < stealth_size && point_y > -stealth_size && point_y < stealth_size)
					{
						curr_stealth_script = (enemy.GetComponent("stealth_script") as stealth_script);
						curr_stealth_script.hp = (int)(curr_stealth_script.hp - damage_var);
						UnityEngine.Object.Destroy(gameObject);
						UnityEngine.Object.Instantiate(exp, transform.position, transform.rotation);
						return;
					}
				}
			}
		}
		foreach (GameObject enemy in all_tank2)
		{
			if (enemy != null)
			{
				if (enemy.transform.position.z < my_camera.transform.position.z + 450)
				{
					pos_enemy = my_camera.camera.WorldToViewportPoint(enemy.transform.position);
					point_x = pos_enemy.x - pos_bullet.x;
					point_y = pos_enemy.y - pos_bullet.y;
					if (point_x > -tank2_size && point_x < tank2_size && point_y > -tank2_size && point_y < tank2_size)
					{
						curr_tank2_script = (enemy.GetComponent("tank2_script") as tank2_script);
						curr_tank2_script.hp = (int)(curr_tank2_script.hp - damage_var);
						UnityEngine.Object.Destroy(gameObject);
						UnityEngine.Object.Instantiate(exp, transform.position, transform.rotation);
						return;
					}
				}
			}
		}
		foreach (GameObject enemy in all_f111)
		{
			if (enemy != null)
			{
				if (enemy.transform.position.z < my_camera.transform.position.z + 450)
				{
					pos_enemy = my_camera.camera.WorldToViewportPoint(enemy.transform.position);
					point_x = pos_enemy.x - pos_bullet.x;
					point_y = pos_enemy.y - pos_bullet.y;
					if (point_x > -f111_size && point_x < f111_size && point_y > -f111_size && point_y < f111_size)
					{
						curr_f111_script = (enemy.GetComponent("f111_script") as f111_script);
						curr_f111_script.hp = (int)(curr_f111_script.hp - damage_var);
						UnityEngine.Object.Destroy(gameObject);
						UnityEngine.Object.Instantiate(exp, transform.position, transform.rotation);
						return;
					}
				}
			}
		}
		foreach (GameObject enemy in all_gunsite)
		{
			if (enemy != null)
			{
				if (enemy.transform.position.z < my_camera.transform.position.z + 450)
				{
					pos_enemy = my_camera.camera.WorldToViewportPoint(enemy.transform.position);
					point_x = pos_enemy.x - pos_bullet.x;
					point_y = pos_enemy.y - pos_bullet.y;
					if (point_x > -gunsite_size && point_x < gunsite_size && point_y > -gunsite_size && point_y < gunsite_size)
					{
						curr_gunsite_script = (enemy.GetComponent("gunsite_script") as gunsite_script);
						curr_gunsite_script.hp = (int)(curr_gunsite_script.hp - damage_var);
						UnityEngine.Object.Destroy(gameObject);
						UnityEngine.Object.Instantiate(exp, transform.position, transform.rotation);
						return;
					}
				}
			}
		}
		foreach (GameObject enemy in all_mig29_2)
		{
			if (enemy != null)
			{
				if (enemy.transform.position.z < my_camera.transform.position.z + 450)
				{
					pos_enemy = my_camera.camera.WorldToViewportPoint(enemy.transform.position);
					point_x = pos_enemy.x - pos_bullet.x;
					point_y = pos_enemy.y - pos_bullet.y;
					if (point_x > -mig29_2_size && point_x < mig29_2_size && point_y > -mig29_2_size && point_y < mig29_2_size)
					{
						curr_mig29_2_script = (enemy.GetComponent("mig29_2_script") as mig29_2_script);
						curr_mig29_2_script.hp = (int)(curr_mig29_2_script.hp - damage_var);
						UnityEngine.Object.Destroy(gameObject);
						UnityEngine.Object.Instantiate(exp, transform.position, transform.rotation);
						return;
					}
				}
			}
		}
		foreach (GameObject enemy in all_truck)
		{
			if (enemy != null)
			{
				if (enemy.transform.position.z < my_camera.transform.position.z + 450)
				{
					pos_enemy = my_camera.camera.WorldToViewportPoint(enemy.transform.position);
					point_x = pos_enemy.x - pos_bullet.x;
					point_y = pos_enemy.y - pos_bullet.y;
					if (point_x > -truck_size && point_x < truck_size && point_y > -truck_size && point_y < truck_size)
					{
						curr_truck_script = (enemy.GetComponent("truck_script") as truck_script);
						curr_truck_script.hp = (int)(curr_truck_script.hp - damage_var);
						UnityEngine.Object.Destroy(gameObject);
						UnityEngine.Object.Instantiate(exp, transform.position, transform.rotation);
						return;
					}
				}
			}
		}
		foreach (GameObject enemy in all_tank3)
		{
			if (enemy != null)
			{
				if (enemy.transform.position.z < my_camera.transform.position.z + 450)
				{
					pos_enemy = my_camera.camera.WorldToViewportPoint(enemy.transform.position);
					point_x = pos_enemy.x - pos_bullet.x;
					point_y = pos_enemy.y - pos_bullet.y;
					if (point_x > -tank3_size && point_x < tank3_size && point_y > -tank3_size && point_y < tank3_size)
					{
						curr_tank3_script = (enemy.GetComponent("tank3_script") as tank3_script);
						curr_tank3_script.hp = (int)(curr_tank3_script.hp - damage_var);
						UnityEngine.Object.Destroy(gameObject);
						UnityEngine.Object.Instantiate(exp, transform.position, transform.rotation);
						return;
					}
				}
			}
		}
		foreach (GameObject enemy in all_boss1)
		{
			if (enemy != null)
			{
				if (enemy.transform.position.z < my_camera.transform.position.z + 450)
				{
					pos_enemy = my_camera.camera.WorldToViewportPoint(enemy.transform.position);
					point_x = pos_enemy.x - pos_bullet.x;
					point_y = pos_enemy.y - pos_bullet.y;
					if (point_x > -boss1_size && point_x < boss1_size && point_y > -boss1_size && point_y < boss1_size)
					{
						curr_boss1_script = (enemy.GetComponent("boss1_script") as boss1_script);
						// Unlike the other types, boss1's hp is reduced directly with no int cast,
						// so its hp holds a fractional type.
						curr_boss1_script.hp -= damage_var;
						UnityEngine.Object.Destroy(gameObject);
						UnityEngine.Object.Instantiate(exp, transform.position, transform.rotation);
						return;
					}
				}
			}
		}
		// boss2 and the types after it repeat the lower z bound used when gathering, so an object
		// at or behind the camera's z is never hit even if it overlaps on screen.
		foreach (GameObject enemy in all_boss2)
		{
			if (enemy != null)
			{
				if (enemy.transform.position.z < my_camera.transform.position.z + 450)
				{
					if (enemy.transform.position.z > my_camera.transform.position.z)
					{
						pos_enemy = my_camera.camera.WorldToViewportPoint(enemy.transform.position);
						point_x = pos_enemy.x - pos_bullet.x;
						point_y = pos_enemy.y - pos_bullet.y;
						// These types also require the enemy's own viewport y to be strictly
						// between 0 and 1, so they can only be hit while their point is vertically
						// within the view. Their x is not bounded this way.
						if (pos_enemy.y > 0f && pos_enemy.y < 1f && point_x > -boss2_size && point_x < boss2_size && point_y > -boss2_size && point_y < boss2_size)
						{
							curr_boss2_script = (enemy.GetComponent("boss2_script") as boss2_script);
							curr_boss2_script.hp = (int)(curr_boss2_script.hp - damage_var);
							UnityEngine.Object.Destroy(gameObject);
							UnityEngine.Object.Instantiate(exp, transform.position, transform.rotation);
							return;
						}
					}
				}
			}
		}
		foreach (GameObject enemy in all_boss3)
		{
			if (enemy != null)
			{
				if (enemy.transform.position.z < my_camera.transform.position.z + 450)
				{
					if (enemy.transform.position.z > my_camera.transform.position.z)
					{
						pos_enemy = my_camera.camera.WorldToViewportPoint(enemy.transform.position);
						point_x = pos_enemy.x - pos_bullet.x;
						point_y = pos_enemy.y - pos_bullet.y;
						if (pos_enemy.y > 0f && pos_enemy.y < 1f && point_x > -boss3_size && point_x < boss3_size && point_y > -boss3_size && point_y < boss3_size)
						{
							curr_boss3_script = (enemy.GetComponent("boss3_script") as boss3_script);
							curr_boss3_script.hp = (int)(curr_boss3_script.hp - damage_var);
							UnityEngine.Object.Destroy(gameObject);
							UnityEngine.Object.Instantiate(exp, transform.position, transform.rotation);
							return;
						}
					}
				}
			}
		}
		foreach (GameObject enemy in all_train1)
		{
			if (enemy != null)
			{
				if (enemy.transform.position.z < my_camera.transform.position.z + 450)
				{
					if (enemy.transform.position.z > my_camera.transform.position.z)
					{
						pos_enemy = my_camera.camera.WorldToViewportPoint(enemy.transform.position);
						point_x = pos_enemy.x - pos_bullet.x;
						point_y = pos_enemy.y - pos_bullet.y;
						if (pos_enemy.y > 0f && pos_enemy.y < 1f && point_x > -train1_size && point_x < train1_size && point_y > -train1_size && point_y < train1_size)
						{
							curr_train1_script = (enemy.GetComponent("train1_script") as train1_script);
							curr_train1_script.hp = (int)(curr_train1_script.hp - damage_var);
							UnityEngine.Object.Destroy(gameObject);
							UnityEngine.Object.Instantiate(exp, transform.position, transform.rotation);
							return;
						}
					}
				}
			}
		}
		foreach (GameObject enemy in all_train2)
		{
			if (enemy != null)
			{
				if (enemy.transform.position.z < my_camera.transform.position.z + 450)
				{
					if (enemy.transform.position.z > my_camera.transform.position.z)
					{
						pos_enemy = my_camera.camera.WorldToViewportPoint(enemy.transform.position);
						point_x = pos_enemy.x - pos_bullet.x;
						point_y = pos_enemy.y - pos_bullet.y;
						if (pos_enemy.y > 0f && pos_enemy.y < 1f && point_x > -train2_size && point_x < train2_size && point_y > -train2_size && point_y < train2_size)
						{
							curr_train2_script = (enemy.GetComponent("train2_script") as train2_script);
							curr_train2_script.hp = (int)(curr_train2_script.hp - damage_var);
							UnityEngine.Object.Destroy(gameObject);
							UnityEngine.Object.Instantiate(exp, transform.position, transform.rotation);
							return;
						}
					}
				}
			}
		}
		foreach (GameObject enemy in all_booth)
		{
			if (enemy != null)
			{
				if (enemy.transform.position.z < my_camera.transform.position.z + 450)
				{
					if (enemy.transform.position.z > my_camera.transform.position.z)
					{
						pos_enemy = my_camera.camera.WorldToViewportPoint(enemy.transform.position);
						point_x = pos_enemy.x - pos_bullet.x;
						point_y = pos_enemy.y - pos_bullet.y;
						if (pos_enemy.y > 0f && pos_enemy.y < 1f && point_x > -booth_size && point_x < booth_size && point_y > -booth_size && point_y < booth_size)
						{
							curr_booth_script = (enemy.GetComponent("booth_script") as booth_script);
							curr_booth_script.hp = (int)(curr_booth_script.hp - damage_var);
							UnityEngine.Object.Destroy(gameObject);
							UnityEngine.Object.Instantiate(exp, transform.position, transform.rotation);
							return;
						}
					}
				}
			}
		}
		foreach (GameObject enemy in all_boss5_core)
		{
			if (enemy != null)
			{
				if (enemy.transform.position.z < my_camera.transform.position.z + 450)
				{
					if (enemy.transform.position.z > my_camera.transform.position.z)
					{
						pos_enemy = my_camera.camera.WorldToViewportPoint(enemy.transform.position);
						point_x = pos_enemy.x - pos_bullet.x;
						point_y = pos_enemy.y - pos_bullet.y;
						if (pos_enemy.y > 0f && pos_enemy.y < 1f && point_x > -boss5_core_size && point_x < boss5_core_size && point_y > -boss5_core_size && point_y < boss5_core_size)
						{
							curr_boss5_core_script = (enemy.GetComponent("boss5_core_script") as boss5_core_script);
							curr_boss5_core_script.hp = (int)(curr_boss5_core_script.hp - damage_var);
							UnityEngine.Object.Destroy(gameObject);
							UnityEngine.Object.Instantiate(exp, transform.position, transform.rotation);
							return;
						}
					}
				}
			}
		}
		foreach (GameObject enemy in all_kosmo)
		{
			if (enemy != null)
			{
				if (enemy.transform.position.z < my_camera.transform.position.z + 450)
				{
					if (enemy.transform.position.z > my_camera.transform.position.z)
					{
						pos_enemy = my_camera.camera.WorldToViewportPoint(enemy.transform.position);
						point_x = pos_enemy.x - pos_bullet.x;
						point_y = pos_enemy.y - pos_bullet.y;
						if (pos_enemy.y > 0f && pos_enemy.y < 1f && point_x > -kosmo_size && point_x < kosmo_size && point_y > -kosmo_size && point_y < kosmo_size)
						{
							curr_kosmo_script = (enemy.GetComponent("kosmo_script") as kosmo_script);
							curr_kosmo_script.hp = (int)(curr_kosmo_script.hp - damage_var);
							UnityEngine.Object.Destroy(gameObject);
							UnityEngine.Object.Instantiate(exp, transform.position, transform.rotation);
							return;
						}
					}
				}
			}
		}
		foreach (GameObject enemy in all_boss4)
		{
			if (enemy != null)
			{
				if (enemy.transform.position.z < my_camera.transform.position.z + 450)
				{
					if (enemy.transform.position.z > my_camera.transform.position.z)
					{
						pos_enemy = my_camera.camera.WorldToViewportPoint(enemy.transform.position);
						point_x = pos_enemy.x - pos_bullet.x;
						point_y = pos_enemy.y - pos_bullet.y;
						if (pos_enemy.y > 0f && pos_enemy.y < 1f && point_x > -boss4_size && point_x < boss4_size && point_y > -boss4_size && point_y < boss4_size)
						{
							curr_boss4_script = (enemy.GetComponent("boss4_script") as boss4_script);
							curr_boss4_script.hp = (int)(curr_boss4_script.hp - damage_var);
							UnityEngine.Object.Destroy(gameObject);
							UnityEngine.Object.Instantiate(exp, transform.position, transform.rotation);
							return;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// With enabled false, Unity stops calling Update. The rocket stops moving and turning, and
	/// step does not advance, so the lifetime limit pauses with it.
	/// </summary>
	public virtual void pause()
	{
		base.enabled = false;
	}

	/// <summary>
	/// Resumes Update calls from the same state: target, step and position are kept from before the
	/// pause.
	/// </summary>
	public virtual void play()
	{
		base.enabled = true;
	}

	public virtual void Main()
	{
	}
}
