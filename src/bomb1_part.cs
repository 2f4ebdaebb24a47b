/*
 * Moves a bomb fragment forward at a growing speed, and each frame damages every cached enemy
 * whose screen position falls inside a small box around the fragment's own screen position. Start
 * finds the player object, its gg_script and the camera. It caches one array of scene objects per
 * enemy tag and picks the per-hit damage from the game mode. Update moves the object, projects it
 * and each live enemy to viewport coordinates through the same camera, and lowers the hp of those
 * in range, either by the chosen damage or by a fixed amount for some bosses. Every fifteenth
 * frame it destroys the fragment if it has left the viewport. pause and play stop and resume this
 * per-frame work by toggling the component.
 */
using System;
using UnityEngine;

[Serializable]
public class bomb1_part : MonoBehaviour
{
	/// <summary>
	/// Distance moved per frame along the local forward axis. It starts at 5 and grows by 1 on
	/// every Update, so the fragment keeps accelerating.
	/// </summary>
	private float speed;
	/// <summary>
	/// The fragment's own viewport position. It is recomputed once per Update before any enemy is
	/// tested, and every enemy loop uses it.
	/// </summary>
	private Vector3 pos_bullet;
	private GameObject my_gg;
	private GameObject my_camera;
	/// <summary>
	/// Horizontal viewport offset from the fragment to the enemy tested most recently. It is
	/// public, so it shows in the Inspector, and each enemy checked overwrites it.
	/// </summary>
	public float point_x;
	public float point_y;
	/// <summary>
	/// Viewport position of the enemy currently being tested, reused across all the loops.
	/// </summary>
	private Vector3 pos_enemy;
	/// <summary>
	/// The fragment's viewport position, used only by the off-screen check and kept apart from
	/// pos_bullet.
	/// </summary>
	private Vector3 pos;
	/// <summary>
	/// Frame counter for the off-screen check. It climbs to 15 and then resets to 0, so the check
	/// runs on every fifteenth Update.
	/// </summary>
	private int screen_verefy;
	/// <summary>
	/// Objects tagged tank1 at the moment Start ran. Nothing refreshes this array, so enemies
	/// spawned later can never be hit by this fragment.
	/// </summary>
	private GameObject[] all_tank1;
	/// <summary>
	/// Temporary holder for the component of the tank1 being damaged. It is only used inside the
	/// hit branch.
	/// </summary>
	private tank1_script curr_tank1_script;
	/// <summary>
	/// Viewport half-width of the tank1 hit box. Its half-height is half this value, while every
	/// other kind uses the full value on both axes.
	/// </summary>
	private float tank1_size;
	private GameObject[] all_f16;
	private f16_script curr_f16_script;
	private float f16_size;
	private GameObject[] all_ling;
	private ling_script curr_ling_script;
	private float ling_size;
	private GameObject[] all_mig29;
	private mig29_script curr_mig29_script;
	private float mig29_size;
	private GameObject[] all_bronco;
	private bronco_script curr_bronco_script;
	private float bronco_size;
	private GameObject[] all_stealth;
	private stealth_script curr_stealth_script;
	private float stealth_size;
	private GameObject[] all_tank2;
	private tank2_script curr_tank2_script;
	private float tank2_size;
	private GameObject[] all_f111;
	private f111_script curr_f111_script;
	private float f111_size;
	private GameObject[] all_gunsite;
	private gunsite_script curr_gunsite_script;
	private float gunsite_size;
	private GameObject[] all_mig29_2;
	private mig29_2_script curr_mig29_2_script;
	private float mig29_2_size;
	private GameObject[] all_truck;
	private truck_script curr_truck_script;
	private float truck_size;
	private GameObject[] all_tank3;
	private tank3_script curr_tank3_script;
	private float tank3_size;
	private GameObject[] all_boss1;
	private boss1_script curr_boss1_script;
	private float boss1_size;
	private GameObject[] all_boss2;
	private boss2_script curr_boss2_script;
	private float boss2_size;
	private GameObject[] all_boss3;
	private boss3_script curr_boss3_script;
	private float boss3_size;
	private GameObject[] all_train1;
	private train1_script curr_train1_script;
	private float train1_size;
	private GameObject[] all_train2;
	private train2_script curr_train2_script;
	private float train2_size;
	private GameObject[] all_booth;
	private booth_script curr_booth_script;
	private float booth_size;
	private GameObject[] all_boss5_core;
	private boss5_core_script curr_boss5_core_script;
	private float boss5_core_size;
	private GameObject[] all_kosmo;
	private kosmo_script curr_kosmo_script;
	private float kosmo_size;
	private GameObject[] all_boss4;
	private boss4_script curr_boss4_script;
	private float boss4_size;
	private gg_script my_gg_script;
	/// <summary>
	/// Per-hit damage: 10 by default, or 5 when game_mode is 3. The boss1, boss2, booth, boss5_core
	/// and kosmo loops compare it to 10 to choose a fixed decrement instead of subtracting it.
	/// </summary>
	private float damage_var;
	
	/// <summary>
	/// Sets the starting speed and gives every enemy kind a 0.2 viewport half-extent, so a box
	/// spans 0.4 of the screen on each axis (tank1 is half that vertically).
	/// </summary>
	public bomb1_part()
	{
		speed = 5;
		tank1_size = 0.2f;
		f16_size = 0.2f;
		ling_size = 0.2f;
		mig29_size = 0.2f;
		bronco_size = 0.2f;
		stealth_size = 0.2f;
		tank2_size = 0.2f;
		f111_size = 0.2f;
		gunsite_size = 0.2f;
		mig29_2_size = 0.2f;
		truck_size = 0.2f;
		tank3_size = 0.2f;
		boss1_size = 0.2f;
		boss2_size = 0.2f;
		boss3_size = 0.2f;
		train1_size = 0.2f;
		train2_size = 0.2f;
		booth_size = 0.2f;
		boss5_core_size = 0.2f;
		kosmo_size = 0.2f;
		boss4_size = 0.2f;
	}
	
	/// <summary>
	/// Must run before Update, because it fills every reference Update dereferences. If no object
	/// named gg or camera is found, or gg lacks gg_script, the following member access throws.
	/// </summary>
	public virtual void Start()
	{
		// GameObject.Find matches by exact name and returns only active objects, so an inactive gg
		// or camera leaves the field null.
		my_gg = GameObject.Find( "gg" );
		my_gg_script = (my_gg.GetComponent( "gg_script" ) as gg_script);
		my_camera = GameObject.Find( "camera" );
		// Each call stores a snapshot of tagged objects. An empty array makes the matching loop in
		// Update do nothing.
		all_tank1 = GameObject.FindGameObjectsWithTag( "tank1" );
		all_tank2 = GameObject.FindGameObjectsWithTag( "tank2" );
		all_f16 = GameObject.FindGameObjectsWithTag( "f16" );
		all_ling = GameObject.FindGameObjectsWithTag( "ling" );
		all_mig29 = GameObject.FindGameObjectsWithTag( "mig29" );
		all_bronco = GameObject.FindGameObjectsWithTag( "bronco" );
		all_stealth = GameObject.FindGameObjectsWithTag( "stealth" );
		all_f111 = GameObject.FindGameObjectsWithTag( "f111" );
		all_gunsite = GameObject.FindGameObjectsWithTag( "gunsite" );
		all_mig29_2 = GameObject.FindGameObjectsWithTag( "mig29_2" );
		all_truck = GameObject.FindGameObjectsWithTag( "truck" );
		all_tank3 = GameObject.FindGameObjectsWithTag( "tank3" );
		all_boss1 = GameObject.FindGameObjectsWithTag( "boss1" );
		all_boss2 = GameObject.FindGameObjectsWithTag( "boss2" );
		all_boss3 = GameObject.FindGameObjectsWithTag( "boss3" );
		all_train1 = GameObject.FindGameObjectsWithTag( "train1" );
		all_train2 = GameObject.FindGameObjectsWithTag( "train2" );
		all_booth = GameObject.FindGameObjectsWithTag( "booth" );
		all_boss5_core = GameObject.FindGameObjectsWithTag( "boss5_core" );
		all_kosmo = GameObject.FindGameObjectsWithTag( "kosmo" );
		all_boss4 = GameObject.FindGameObjectsWithTag( "boss4" );
		// Example: with game_mode 3, each in-box frame takes 5 hp from a regular enemy; in any
		// other mode it takes 10.
		damage_var = 10;
		if ( my_gg_script.game_mode == 3 )
		{
			damage_var = 5;
		}
	}
	
	/// <summary>
	/// Runs once per frame while enabled. The fragment moves first and is projected afterwards, so
	/// hits are tested against where it stands after this frame's step.
	/// </summary>
	public virtual void Update()
	{
		// Worked example: speed is 5 after construction, so the first three frames move 6, 7 and 8
		// units, 21 in total.
		speed += 1;
		// Translate with a single vector moves in the object's local space, so the fragment
		// travels along its own facing.
		gameObject.transform.Translate( Vector3.forward * speed );
		if ( true )
		{
			// Projects through the same camera used for the enemies, so both offsets are compared
			// in 0..1 viewport units.
			pos_bullet = my_camera.camera.WorldToViewportPoint( gameObject.transform.position );
			GameObject gg_vrag;
			// Every tag gets the same sequence: skip destroyed entries, skip anything 450 or more
			// world units past the camera on z, project the rest, and hit it if both offsets lie
			// strictly inside the box.
			foreach ( GameObject gg_vrag_index in all_tank1 )
			{
				gg_vrag = gg_vrag_index;
				// Unity's == reports a destroyed object as null, so enemies removed since Start
				// are skipped rather than dereferenced.
				if ( !( gg_vrag == null ) )
				{
					// Only world z is compared. An enemy exactly at camera z plus 450 is already
					// excluded.
					if ( !( gg_vrag.transform.position.z >= my_camera.transform.position.z + 450 ) )
					{
						// Because both points are projected with one camera, the box stays a fixed
						// fraction of the screen whatever the enemy's depth.
						pos_enemy = my_camera.camera.WorldToViewportPoint( gg_vrag.transform.position );
						point_x = pos_enemy.x - pos_bullet.x;
						point_y = pos_enemy.y - pos_bullet.y;
						// The bounds are strict: tank1 needs point_x between -0.2 and 0.2 and
						// point_y between -0.1 and 0.1. Example: fragment at (0.5, 0.5) and enemy
						// at (0.65, 0.6) give offsets 0.15 and 0.1; x passes but y equals its
						// limit, so there is no hit, while an f16 at the same place would be hit.
						if ( !( point_x <= -tank1_size ) && !( point_x >= tank1_size ) && !( point_y <= -tank1_size / 2 ) && !( point_y >= tank1_size / 2 ) )
						{
							// The component is fetched by type name. The as cast yields null if it
							// is absent, and the hp access on the next line would then throw.
							curr_tank1_script = (gg_vrag.GetComponent( "tank1_script" ) as tank1_script);
							// No hit flag or self-destroy follows, so an enemy loses damage again
							// on every frame it stays in the box, and several enemies can be hit
							// in one frame. The difference is cast to int before it is stored.
							curr_tank1_script.hp = (int)( curr_tank1_script.hp - damage_var );
						}
					}
				}
			}
			// From f16 onward the box is square: both offsets must stay strictly within plus or
			// minus the kind's size.
			foreach ( GameObject gg_vrag_index in all_f16 )
			{
				gg_vrag = gg_vrag_index;
				if ( !( gg_vrag == null ) )
				{
					if ( !( gg_vrag.transform.position.z >= my_camera.transform.position.z + 450 ) )
					{
						pos_enemy = my_camera.camera.WorldToViewportPoint( gg_vrag.transform.position );
						point_x = pos_enemy.x - pos_bullet.x;
						point_y = pos_enemy.y - pos_bullet.y;
						if ( !( point_x <= -f16_size ) && !( point_x >= f16_size ) && !( point_y <= -f16_size ) && !( point_y >= f16_size ) )
						{
							curr_f16_script = (gg_vrag.GetComponent( "f16_script" ) as f16_script);
							curr_f16_script.hp = (int)( curr_f16_script.hp - damage_var );
						}
					}
				}
			}
			foreach ( GameObject gg_vrag_index in all_ling )
			{
				gg_vrag = gg_vrag_index;
				if ( !( gg_vrag == null ) )
				{
					if ( !( gg_vrag.transform.position.z >= my_camera.transform.position.z + 450 ) )
					{
						pos_enemy = my_camera.camera.WorldToViewportPoint( gg_vrag.transform.position );
						point_x = pos_enemy.x - pos_bullet.x;
						point_y = pos_enemy.y - pos_bullet.y;
						if ( !( point_x <= -ling_size ) && !( point_x >= ling_size ) && !( point_y <= -ling_size ) && !( point_y >= ling_size ) )
						{
							curr_ling_script = (gg_vrag.GetComponent( "ling_script" ) as ling_script);
							curr_ling_script.hp = (int)( curr_ling_script.hp - damage_var );
						}
					}
				}
			}
			foreach ( GameObject gg_vrag_index in all_mig29 )
			{
				gg_vrag = gg_vrag_index;
				if ( !( gg_vrag == null ) )
				{
					if ( !( gg_vrag.transform.position.z >= my_camera.transform.position.z + 450 ) )
					{
						pos_enemy = my_camera.camera.WorldToViewportPoint( gg_vrag.transform.position );
						point_x = pos_enemy.x - pos_bullet.x;
						point_y = pos_enemy.y - pos_bullet.y;
						if ( !( point_x <= -mig29_size ) && !( point_x >= mig29_size ) && !( point_y <= -mig29_size ) && !( point_y >= mig29_size ) )
						{
							curr_mig29_script = (gg_vrag.GetComponent( "mig29_script" ) as mig29_script);
							curr_mig29_script.hp = (int)( curr_mig29_script.hp - damage_var );
						}
					}
				}
			}
			foreach ( GameObject gg_vrag_index in all_bronco )
			{
				gg_vrag = gg_vrag_index;
				if ( !( gg_vrag == null ) )
				{
					if ( !( gg_vrag.transform.position.z >= my_camera.transform.position.z + 450 ) )
					{
						pos_enemy = my_camera.camera.WorldToViewportPoint( gg_vrag.transform.position );
						point_x = pos_enemy.x - pos_bullet.x;
						point_y = pos_enemy.y - pos_bullet.y;
						if ( !( point_x <= -bronco_size ) && !( point_x >= bronco_size ) && !( point_y <= -bronco_size ) && !( point_y >= bronco_size ) )
						{
							curr_bronco_script = (gg_vrag.GetComponent( "bronco_script" ) as bronco_script);
							curr_bronco_script.hp = (int)( curr_bronco_script.hp - damage_var );
						}
					}
				}
			}
			foreach ( GameObject gg_vrag_index in all_stealth )
			{
				gg_vrag = gg_vrag_index;
				if ( !( gg_vrag == null ) )
				{
					if ( !( gg_vrag.transform.position.z >= my_camera.transform.position.z + 450 ) )
					{
						pos_enemy = my_camera.camera.WorldToViewportPoint( gg_vrag.transform.position );
						point_x = pos_enemy.x - pos_bullet.x;
						point_y = pos_enemy.y - pos_bullet.y;
						if ( !( point_x <= -stealth_size ) && !( point_x >= stealth_size ) && !( point_y <= -stealth_size ) && !( point_y >= stealth_size ) )
						{
							curr_stealth_script = (gg_vrag.GetComponent( "stealth_script" ) as stealth_script);
							curr_stealth_script.hp = (int)( curr_stealth_script.hp - damage_var );
						}
					}
				}
			}
			foreach ( GameObject gg_vrag_index in all_tank2 )
			{
				gg_vrag = gg_vrag_index;
				if ( !( gg_vrag == null ) )
				{
					if ( !( gg_vrag.transform.position.z >= my_camera.transform.position.z + 450 ) )
					{
						pos_enemy = my_camera.camera.WorldToViewportPoint( gg_vrag.transform.position );
						point_x = pos_enemy.x - pos_bullet.x;
						point_y = pos_enemy.y - pos_bullet.y;
						if ( !( point_x <= -tank2_size ) && !( point_x >= tank2_size ) && !( point_y <= -tank2_size ) && !( point_y >= tank2_size ) )
						{
							curr_tank2_script = (gg_vrag.GetComponent( "tank2_script" ) as tank2_script);
							curr_tank2_script.hp = (int)( curr_tank2_script.hp - damage_var );
						}
					}
				}
			}
			foreach ( GameObject gg_vrag_index in all_f111 )
			{
				gg_vrag = gg_vrag_index;
				if ( !( gg_vrag == null ) )
				{
					if ( !( gg_vrag.transform.position.z >= my_camera.transform.position.z + 450 ) )
					{
						pos_enemy = my_camera.camera.WorldToViewportPoint( gg_vrag.transform.position );
						point_x = pos_enemy.x - pos_bullet.x;
						point_y = pos_enemy.y - pos_bullet.y;
						if ( !( point_x <= -f111_size ) && !( point_x >= f111_size ) && !( point_y <= -f111_size ) && !( point_y >= f111_size ) )
						{
							curr_f111_script = (gg_vrag.GetComponent( "f111_script" ) as f111_script);
							curr_f111_script.hp = (int)( curr_f111_script.hp - damage_var );
						}
					}
				}
			}
			foreach ( GameObject gg_vrag_index in all_gunsite )
			{
				gg_vrag = gg_vrag_index;
				if ( !( gg_vrag == null ) )
				{
					if ( !( gg_vrag.transform.position.z >= my_camera.transform.position.z + 450 ) )
					{
						pos_enemy = my_camera.camera.WorldToViewportPoint( gg_vrag.transform.position );
						point_x = pos_enemy.x - pos_bullet.x;
						point_y = pos_enemy.y - pos_bullet.y;
						if ( !( point_x <= -gunsite_size ) && !( point_x >= gunsite_size ) && !( point_y <= -gunsite_size ) && !( point_y >= gunsite_size ) )
						{
							curr_gunsite_script = (gg_vrag.GetComponent( "gunsite_script" ) as gunsite_script);
							curr_gunsite_script.hp = (int)( curr_gunsite_script.hp - damage_var );
						}
					}
				}
			}
			foreach ( GameObject gg_vrag_index in all_mig29_2 )
			{
				gg_vrag = gg_vrag_index;
				if ( !( gg_vrag == null ) )
				{
					if ( !( gg_vrag.transform.position.z >= my_camera.transform.position.z + 450 ) )
					{
						pos_enemy = my_camera.camera.WorldToViewportPoint( gg_vrag.transform.position );
						point_x = pos_enemy.x - pos_bullet.x;
						point_y = pos_enemy.y - pos_bullet.y;
						if ( !( point_x <= -mig29_2_size ) && !( point_x >= mig29_2_size ) && !( point_y <= -mig29_2_size ) && !( point_y >= mig29_2_size ) )
						{
							curr_mig29_2_script = (gg_vrag.GetComponent( "mig29_2_script" ) as mig29_2_script);
							curr_mig29_2_script.hp = (int)( curr_mig29_2_script.hp - damage_var );
						}
					}
				}
			}
			foreach ( GameObject gg_vrag_index in all_truck )
			{
				gg_vrag = gg_vrag_index;
				if ( !( gg_vrag == null ) )
				{
					if ( !( gg_vrag.transform.position.z >= my_camera.transform.position.z + 450 ) )
					{
						pos_enemy = my_camera.camera.WorldToViewportPoint( gg_vrag.transform.position );
						point_x = pos_enemy.x - pos_bullet.x;
						point_y = pos_enemy.y - pos_bullet.y;
						if ( !( point_x <= -truck_size ) && !( point_x >= truck_size ) && !( point_y <= -truck_size ) && !( point_y >= truck_size ) )
						{
							curr_truck_script = (gg_vrag.GetComponent( "truck_script" ) as truck_script);
							curr_truck_script.hp = (int)( curr_truck_script.hp - damage_var );
						}
					}
				}
			}
			foreach ( GameObject gg_vrag_index in all_tank3 )
			{
				gg_vrag = gg_vrag_index;
				if ( !( gg_vrag == null ) )
				{
					if ( !( gg_vrag.transform.position.z >= my_camera.transform.position.z + 450 ) )
					{
						pos_enemy = my_camera.camera.WorldToViewportPoint( gg_vrag.transform.position );
						point_x = pos_enemy.x - pos_bullet.x;
						point_y = pos_enemy.y - pos_bullet.y;
						if ( !( point_x <= -tank3_size ) && !( point_x >= tank3_size ) && !( point_y <= -tank3_size ) && !( point_y >= tank3_size ) )
						{
							curr_tank3_script = (gg_vrag.GetComponent( "tank3_script" ) as tank3_script);
							curr_tank3_script.hp = (int)( curr_tank3_script.hp - damage_var );
						}
					}
				}
			}
			foreach ( GameObject gg_vrag_index in all_boss1 )
			{
				gg_vrag = gg_vrag_index;
				if ( !( gg_vrag == null ) )
				{
					if ( !( gg_vrag.transform.position.z >= my_camera.transform.position.z + 450 ) )
					{
						pos_enemy = my_camera.camera.WorldToViewportPoint( gg_vrag.transform.position );
						point_x = pos_enemy.x - pos_bullet.x;
						point_y = pos_enemy.y - pos_bullet.y;
						if ( !( point_x <= -boss1_size ) && !( point_x >= boss1_size ) && !( point_y <= -boss1_size ) && !( point_y >= boss1_size ) )
						{
							curr_boss1_script = (gg_vrag.GetComponent( "boss1_script" ) as boss1_script);
							// Fixed loss per in-box frame: 3 at normal damage, and 1 otherwise,
							// which is the game_mode 3 case.
							if ( damage_var == 10 )
							{
								curr_boss1_script.hp -= 3;
							}
							else
							{
								curr_boss1_script.hp -= 1;
							}
						}
					}
				}
			}
			foreach ( GameObject gg_vrag_index in all_boss2 )
			{
				gg_vrag = gg_vrag_index;
				if ( !( gg_vrag == null ) )
				{
					if ( !( gg_vrag.transform.position.z >= my_camera.transform.position.z + 450 ) )
					{
						// From boss2 onward, two more filters apply. The enemy's world z must be
						// greater than the camera's, and its own viewport y must lie strictly
						// between 0 and 1.
						if ( !( gg_vrag.transform.position.z <= my_camera.transform.position.z ) )
						{
							pos_enemy = my_camera.camera.WorldToViewportPoint( gg_vrag.transform.position );
							point_x = pos_enemy.x - pos_bullet.x;
							point_y = pos_enemy.y - pos_bullet.y;
							// The pos_enemy.y bounds test the enemy's own projected height, not
							// the offset. An enemy whose position projects above or below the
							// viewport is never hit, even if its offset is inside the box.
							if ( !( pos_enemy.y <= 0 ) && !( pos_enemy.y >= 1 ) && !( point_x <= -boss2_size ) && !( point_x >= boss2_size ) && !( point_y <= -boss2_size ) && !( point_y >= boss2_size ) )
							{
								curr_boss2_script = (gg_vrag.GetComponent( "boss2_script" ) as boss2_script);
								// boss2 loses 5 per in-box frame at normal damage and 2 otherwise.
								if ( damage_var == 10 )
								{
									curr_boss2_script.hp -= 5;
								}
								else
								{
									curr_boss2_script.hp -= 2;
								}
							}
						}
					}
				}
			}
			foreach ( GameObject gg_vrag_index in all_boss3 )
			{
				gg_vrag = gg_vrag_index;
				if ( !( gg_vrag == null ) )
				{
					if ( !( gg_vrag.transform.position.z >= my_camera.transform.position.z + 450 ) )
					{
						if ( !( gg_vrag.transform.position.z <= my_camera.transform.position.z ) )
						{
							pos_enemy = my_camera.camera.WorldToViewportPoint( gg_vrag.transform.position );
							point_x = pos_enemy.x - pos_bullet.x;
							point_y = pos_enemy.y - pos_bullet.y;
							if ( !( pos_enemy.y <= 0 ) && !( pos_enemy.y >= 1 ) && !( point_x <= -boss3_size ) && !( point_x >= boss3_size ) && !( point_y <= -boss3_size ) && !( point_y >= boss3_size ) )
							{
								curr_boss3_script = (gg_vrag.GetComponent( "boss3_script" ) as boss3_script);
								// boss3 takes the plain damage value, like the regular enemies,
								// but under the stricter filters.
								curr_boss3_script.hp = (int)( curr_boss3_script.hp - damage_var );
							}
						}
					}
				}
			}
			foreach ( GameObject gg_vrag_index in all_train1 )
			{
				gg_vrag = gg_vrag_index;
				if ( !( gg_vrag == null ) )
				{
					if ( !( gg_vrag.transform.position.z >= my_camera.transform.position.z + 450 ) )
					{
						if ( !( gg_vrag.transform.position.z <= my_camera.transform.position.z ) )
						{
							pos_enemy = my_camera.camera.WorldToViewportPoint( gg_vrag.transform.position );
							point_x = pos_enemy.x - pos_bullet.x;
							point_y = pos_enemy.y - pos_bullet.y;
							if ( !( pos_enemy.y <= 0 ) && !( pos_enemy.y >= 1 ) && !( point_x <= -train1_size ) && !( point_x >= train1_size ) && !( point_y <= -train1_size ) && !( point_y >= train1_size ) )
							{
								curr_train1_script = (gg_vrag.GetComponent( "train1_script" ) as train1_script);
								curr_train1_script.hp = (int)( curr_train1_script.hp - damage_var );
							}
						}
					}
				}
			}
			foreach ( GameObject gg_vrag_index in all_train2 )
			{
				gg_vrag = gg_vrag_index;
				if ( !( gg_vrag == null ) )
				{
					if ( !( gg_vrag.transform.position.z >= my_camera.transform.position.z + 450 ) )
					{
						if ( !( gg_vrag.transform.position.z <= my_camera.transform.position.z ) )
						{
							pos_enemy = my_camera.camera.WorldToViewportPoint( gg_vrag.transform.position );
							point_x = pos_enemy.x - pos_bullet.x;
							point_y = pos_enemy.y - pos_bullet.y;
							if ( !( pos_enemy.y <= 0 ) && !( pos_enemy.y >= 1 ) && !( point_x <= -train2_size ) && !( point_x >= train2_size ) && !( point_y <= -train2_size ) && !( point_y >= train2_size ) )
							{
								curr_train2_script = (gg_vrag.GetComponent( "train2_script" ) as train2_script);
								curr_train2_script.hp = (int)( curr_train2_script.hp - damage_var );
							}
						}
					}
				}
			}
			foreach ( GameObject gg_vrag_index in all_booth )
			{
				gg_vrag = gg_vrag_index;
				if ( !( gg_vrag == null ) )
				{
					if ( !( gg_vrag.transform.position.z >= my_camera.transform.position.z + 450 ) )
					{
						if ( !( gg_vrag.transform.position.z <= my_camera.transform.position.z ) )
						{
							pos_enemy = my_camera.camera.WorldToViewportPoint( gg_vrag.transform.position );
							point_x = pos_enemy.x - pos_bullet.x;
							point_y = pos_enemy.y - pos_bullet.y;
							if ( !( pos_enemy.y <= 0 ) && !( pos_enemy.y >= 1 ) && !( point_x <= -booth_size ) && !( point_x >= booth_size ) && !( point_y <= -booth_size ) && !( point_y >= booth_size ) )
							{
								curr_booth_script = (gg_vrag.GetComponent( "booth_script" ) as booth_script);
								// booth loses 6 per in-box frame at normal damage and 3 otherwise.
								if ( damage_var == 10 )
								{
									curr_booth_script.hp -= 6;
								}
								else
								{
									curr_booth_script.hp -= 3;
								}
							}
						}
					}
				}
			}
			foreach ( GameObject gg_vrag_index in all_boss5_core )
			{
				gg_vrag = gg_vrag_index;
				if ( !( gg_vrag == null ) )
				{
					if ( !( gg_vrag.transform.position.z >= my_camera.transform.position.z + 450 ) )
					{
						if ( !( gg_vrag.transform.position.z <= my_camera.transform.position.z ) )
						{
							pos_enemy = my_camera.camera.WorldToViewportPoint( gg_vrag.transform.position );
							point_x = pos_enemy.x - pos_bullet.x;
							point_y = pos_enemy.y - pos_bullet.y;
							if ( !( pos_enemy.y <= 0 ) && !( pos_enemy.y >= 1 ) && !( point_x <= -boss5_core_size ) && !( point_x >= boss5_core_size ) && !( point_y <= -boss5_core_size ) && !( point_y >= boss5_core_size ) )
							{
								curr_boss5_core_script = (gg_vrag.GetComponent( "boss5_core_script" ) as boss5_core_script);
								if ( damage_var == 10 )
								{
									// boss5_core loses 3 per in-box frame at normal damage and 1
									// otherwise.
									curr_boss5_core_script.hp -= 3;
								}
								else
								{
									curr_boss5_core_script.hp -= 1;
								}
							}
						}
					}
				}
			}
			foreach ( GameObject gg_vrag_index in all_kosmo )
			{
				gg_vrag = gg_vrag_index;
				if ( !( gg_vrag == null ) )
				{
					if ( !( gg_vrag.transform.position.z >= my_camera.transform.position.z + 450 ) )
					{
						if ( !( gg_vrag.transform.position.z <= my_camera.transform.position.z ) )
						{
							pos_enemy = my_camera.camera.WorldToViewportPoint( gg_vrag.transform.position );
							point_x = pos_enemy.x - pos_bullet.x;
							point_y = pos_enemy.y - pos_bullet.y;
							if ( !( pos_enemy.y <= 0 ) && !( pos_enemy.y >= 1 ) && !( point_x <= -kosmo_size ) && !( point_x >= kosmo_size ) && !( point_y <= -kosmo_size ) && !( point_y >= kosmo_size ) )
							{
								curr_kosmo_script = (gg_vrag.GetComponent( "kosmo_script" ) as kosmo_script);
								if ( damage_var == 10 )
								{
									// kosmo uses the same 3 or 1 split as boss1 and boss5_core.
									curr_kosmo_script.hp -= 3;
								}
								else
								{
									curr_kosmo_script.hp -= 1;
								}
							}
						}
					}
				}
			}
			foreach ( GameObject gg_vrag_index in all_boss4 )
			{
				gg_vrag = gg_vrag_index;
				if ( !( gg_vrag == null ) )
				{
					if ( !( gg_vrag.transform.position.z >= my_camera.transform.position.z + 450 ) )
					{
						if ( !( gg_vrag.transform.position.z <= my_camera.transform.position.z ) )
						{
							pos_enemy = my_camera.camera.WorldToViewportPoint( gg_vrag.transform.position );
							point_x = pos_enemy.x - pos_bullet.x;
							point_y = pos_enemy.y - pos_bullet.y;
							if ( !( pos_enemy.y <= 0 ) && !( pos_enemy.y >= 1 ) && !( point_x <= -boss4_size ) && !( point_x >= boss4_size ) && !( point_y <= -boss4_size ) && !( point_y >= boss4_size ) )
							{
								curr_boss4_script = (gg_vrag.GetComponent( "boss4_script" ) as boss4_script);
								// boss4, like boss3, takes the plain damage value.
								curr_boss4_script.hp = (int)( curr_boss4_script.hp - damage_var );
							}
						}
					}
				}
			}
		}
		// Counts every frame regardless of hits, so the off-screen test costs one extra projection
		// per fifteen frames.
		screen_verefy++;
		if ( screen_verefy == 15 )
		{
			screen_verefy = 0;
			pos = my_camera.camera.WorldToViewportPoint( gameObject.transform.position );
			// Destroys the fragment once its projected position leaves the 0..1 range on either
			// axis. By the first check, speed has reached 20 units per frame, so the fragment can
			// travel well past the edge before a check catches it.
			if ( pos.x < 0 || pos.x > 1 || pos.y < 0 || !( pos.y <= 1 ) )
			{
				// Unity carries out Destroy at the end of the current frame, which also removes
				// this component and stops further Updates.
				Destroy( gameObject );
			}
		}
	}
	
	/// <summary>
	/// Disabling the component stops Unity calling Update, which freezes both movement and hit
	/// tests. speed and the frame counter keep their values.
	/// </summary>
	public virtual void pause()
	{
		enabled = false;
	}
	
	/// <summary>
	/// Re-enables Update. Movement resumes at the stored speed, not at the starting value of 5.
	/// </summary>
	public virtual void play()
	{
		enabled = true;
	}
	
	/// <summary>
	/// Has an empty body, so calling it has no effect.
	/// </summary>
	public virtual void Main()
	{
	}
}
