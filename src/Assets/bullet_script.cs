/*
 * Moves a projectile forward at a rising speed and, every few frames, tests it against enemies on
 * screen by comparing viewport positions. Start caches the "gg" object's gg_script, the camera,
 * and one array per enemy tag. Update moves the bullet, destroys it once it leaves a band around
 * the camera, and checks the cached enemies type by type in a fixed order. The first enemy whose
 * box contains the bullet loses damage_var hp, the gg_script money rises by 2, and the bullet is
 * destroyed. pause and play turn Update off and on through enabled.
 */
using UnityEngine;

[System.Serializable]
public class bullet_script : MonoBehaviour {
	/// <summary>
	/// Distance per frame in local forward units. It grows by 1 before each move, so the first
	/// frame moves 11 units, the next 12, and so on.
	/// </summary>
	private float speed = 10;
	
	/// <summary>
	/// Viewport position of the bullet. It is refreshed only on frames when the hit test runs, and
	/// each enemy's viewport position is compared against it.
	/// </summary>
	private Vector3 pos_bullet;
	
	private GameObject my_gg;
	private gg_script my_gg_script;
	private GameObject my_camera;
	
	/// <summary>
	/// Viewport offset from the bullet to the last enemy tested, as x and y. These are public, so
	/// the values stay visible after each test.
	/// </summary>
	public float point_x=0;
	public float point_y=0;
	
	/// <summary>
	/// Viewport position of the enemy currently being tested. Its x and y run from 0 to 1 across
	/// the camera's view.
	/// </summary>
	private Vector3 pos_enemy;

	/// <summary>
	/// Each enemy type has a tag array filled once in Start, a script slot used on a hit, and a
	/// half-width in viewport units. A half-width of 0.08 means the enemy is hit while the bullet
	/// is less than 0.08 of the screen away on both axes.
	/// </summary>
	private GameObject[] all_tank1;
	private tank1_script curr_tank1_script;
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
	/// Counts frames since the last hit test. It is reset to 0 each time the test runs.
	/// </summary>
	private int verefy_rel=0;
	/// <summary>
	/// The hit test runs when verefy_rel goes above this value. With 2 the counter reaches 3 and
	/// the test runs every third frame. With 7 it runs every eighth frame.
	/// </summary>
	private	int verefy_need=2;
	
	private float number=20;
	
	private float test_var=23;
	
	/// <summary>
	/// Latch so the angle check in Update runs only on the first frame. Later frames keep whatever
	/// sizes and interval that frame chose.
	/// </summary>
	private int one_angle_ver=0;
	
	/// <summary>
	/// Damage per hit. It is set in Start and stays at 1 or 0 for the bullet's whole life.
	/// </summary>
	private float damage_var;
		
	// Use this for initialization
	void Start () 
	{
		// Start needs both objects to exist. Update reads the camera every frame, and every hit
		// writes to gg_script.money.
		my_gg = GameObject.Find("gg");	
		my_gg_script = my_gg.GetComponent("gg_script") as gg_script;		
		my_camera = GameObject.Find("camera");
		
		// These arrays are a snapshot of enemies taken when the bullet starts. Enemies spawned
		// later are never tested by this bullet. Enemies destroyed later compare equal to null
		// under Unity's object equality, and the null checks below skip them.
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
		
		// In every game mode except 3, each hit removes 1 hp.
		damage_var=1;
		// In game mode 3 each bullet is chosen once, with equal odds, to deal 1 or 0 damage. A
		// zero-damage bullet still destroys itself and still adds money when it hits.
		if (my_gg_script.game_mode==3)
		{
			if (Random.value>0.5f) damage_var=1;
			else damage_var=0;
		}
	}
	
	void Update ()
	{	
		// The increase comes before Translate, so speed climbs by one unit each frame with no cap.
		speed+=1;
		
		if (one_angle_ver==0)
		{
			one_angle_ver=1;
			// On the first frame, the bullet's yaw is rounded to whole degrees. Yaw values of 20,
			// 340, 320 or 40 are 20 or 40 degrees either side of straight ahead. Any other yaw,
			// such as 0, keeps the default sizes and interval.
			if ( (Mathf.Round(transform.eulerAngles.y)==20) || (Mathf.Round(transform.eulerAngles.y)==340) 
			||  (Mathf.Round(transform.eulerAngles.y)==320) || (Mathf.Round(transform.eulerAngles.y)==40) )
			{
				// For these yaw values the hit test runs every eighth frame instead of every
				// third.
				verefy_need=7;
				
				// The hit boxes grow to make up for the less frequent test. For example, a tank1
				// box goes from 0.08 to 0.13, and boss boxes go to 0.2.
				tank1_size=0.13f;
				f16_size=0.13f;
				ling_size=0.13f;
				mig29_size=0.13f;
				bronco_size=0.13f;
				stealth_size=0.13f;
				tank2_size=0.16f;
				f111_size=0.13f;
				gunsite_size=0.13f;
				mig29_2_size=0.13f;
				truck_size=0.13f;
				tank3_size=0.17f;
				boss1_size=0.2f;
				boss2_size=0.2f;		
				boss3_size=0.2f;
				train1_size=0.2f;
				train2_size=0.2f;
				booth_size=0.13f;
				boss5_core_size=0.2f;
				kosmo_size=0.2f;
				boss4_size=0.2f;
			}	
		}
		// The move is along the bullet's own forward axis, so the yaw set at spawn decides its
		// path across x and z.
		transform.Translate(Vector3.forward*speed);
		
		// The bullet is removed once it is 500 units or more ahead of the camera in z.
		if (transform.position.z>my_camera.transform.position.z+500) Destroy(gameObject);
		
		// The bullet is also removed once it drifts more than 155 units to either side of the
		// camera in x, which happens to bullets fired at an angle.
		if (transform.position.x<my_camera.transform.position.x-155) Destroy(gameObject);
		if (transform.position.x>my_camera.transform.position.x+155) Destroy(gameObject);
		
		
		
		
		GameObject curr_target;
		
		
		// The counter only throttles the collision test. Movement and the bounds checks above
		// still run every frame.
		verefy_rel+=1;
		if (verefy_rel>verefy_need)
		{
			verefy_rel=0;	
			// Projected once per test and shared by every enemy comparison below. Because it comes
			// from the current frame's position, a fast bullet can pass an enemy between tests.
			pos_bullet=my_camera.camera.WorldToViewportPoint(transform.position);
			
			
			
			// Categories are tested in source order, and enemies within a category in array order.
			// A bullet that overlaps several enemies damages only the first one found, because of
			// the return after each hit.
			foreach(GameObject el in all_tank1)
			{
				curr_target=el;
				// Skips enemies destroyed since Start.
				if (curr_target!=null)
				{
					// Only enemies less than 450 units ahead of the camera in z can be hit,
					// whatever their viewport position.
					if (curr_target.transform.position.z<my_camera.transform.position.z+450)
					{
						pos_enemy=my_camera.camera.WorldToViewportPoint(curr_target.transform.position);
						
						// The offsets are differences in viewport fractions, not world units, so
						// the same box covers a different world size depending on depth.
						point_x=pos_enemy.x-pos_bullet.x;
						point_y=pos_enemy.y-pos_bullet.y;			
						
						
						// The hit zone is an open square. With a size of 0.08, an offset of (0.05,
						// -0.03) is a hit. An x offset of exactly 0.08 is a miss, because the
						// edges count as outside.
						if (!( point_x<=-tank1_size || point_x>=tank1_size || 
							   point_y<=-tank1_size || point_y>=tank1_size) )
						{
							// The component is looked up by its type name string. It is fetched
							// only on a hit.
							curr_tank1_script=curr_target.GetComponent("tank1_script") as tank1_script; 
							// The new hp is damage_var subtracted and then truncated to int. With
							// hp 5 and damage 1 this gives 4. With damage 0 it stays 5.
							curr_tank1_script.hp=(int)(curr_tank1_script.hp-damage_var);
							// Every hit adds 2 money, including hits that deal 0 damage.
							my_gg_script.money+=2;
							// Returning right after Destroy keeps this bullet from scoring a
							// second hit in the same test.
							Destroy(gameObject);
							return;
						}
					}
				}
				
						
			}	
			
			foreach(GameObject el in all_f16)
			{
				curr_target=el;
				if (curr_target!=null)
				{
					if (curr_target.transform.position.z<my_camera.transform.position.z+450)
					{
						pos_enemy=my_camera.camera.WorldToViewportPoint(curr_target.transform.position);
						
						point_x=pos_enemy.x-pos_bullet.x;
						point_y=pos_enemy.y-pos_bullet.y;			
						
						
						if (!( point_x<=-f16_size || point_x>=f16_size || 
							   point_y<=-f16_size || point_y>=f16_size) )
						{
							curr_f16_script=curr_target.GetComponent("f16_script") as f16_script; 
							curr_f16_script.hp=(int)(curr_f16_script.hp-damage_var);
							my_gg_script.money+=2;
							Destroy(gameObject);
							return;
						}
					}
				}
			}

			foreach(GameObject el in all_ling)
			{
				curr_target=el;
				if (curr_target!=null)
				{
					if (curr_target.transform.position.z<my_camera.transform.position.z+450)
					{
						pos_enemy=my_camera.camera.WorldToViewportPoint(curr_target.transform.position);
						
						point_x=pos_enemy.x-pos_bullet.x;
						point_y=pos_enemy.y-pos_bullet.y;			
						
						
						if (!( point_x<=-ling_size || point_x>=ling_size || 
							   point_y<=-ling_size || point_y>=ling_size) )
						{
							curr_ling_script=curr_target.GetComponent("ling_script") as ling_script; 
							curr_ling_script.hp=(int)(curr_ling_script.hp-damage_var);
							my_gg_script.money+=2;
							Destroy(gameObject);
							return;
						}
					}
				}
			}

			foreach(GameObject el in all_mig29)
			{
				curr_target=el;
				if (curr_target!=null)
				{
					if (curr_target.transform.position.z<my_camera.transform.position.z+450)
					{
						pos_enemy=my_camera.camera.WorldToViewportPoint(curr_target.transform.position);
						
						point_x=pos_enemy.x-pos_bullet.x;
						point_y=pos_enemy.y-pos_bullet.y;			
						
						
						if (!( point_x<=-mig29_size || point_x>=mig29_size || 
							   point_y<=-mig29_size || point_y>=mig29_size) )
						{
							curr_mig29_script=curr_target.GetComponent("mig29_script") as mig29_script; 
							curr_mig29_script.hp=(int)(curr_mig29_script.hp-damage_var);
							my_gg_script.money+=2;
							Destroy(gameObject);
							return;
						}
					}
				}
			}

			foreach(GameObject el in all_bronco)
			{
				curr_target=el;
				if (curr_target!=null)
				{
					if (curr_target.transform.position.z<my_camera.transform.position.z+450)
					{
						pos_enemy=my_camera.camera.WorldToViewportPoint(curr_target.transform.position);
						
						point_x=pos_enemy.x-pos_bullet.x;
						point_y=pos_enemy.y-pos_bullet.y;			
						
						
						if (!( point_x<=-bronco_size || point_x>=bronco_size || 
							   point_y<=-bronco_size || point_y>=bronco_size) )
						{
							curr_bronco_script=curr_target.GetComponent("bronco_script") as bronco_script; 
							curr_bronco_script.hp=(int)(curr_bronco_script.hp-damage_var);
							my_gg_script.money+=2;
							Destroy(gameObject);
							return;
						}
					}
				}
			}

			foreach(GameObject el in all_stealth)
			{
				curr_target=el;
				if (curr_target!=null)
				{
					if (curr_target.transform.position.z<my_camera.transform.position.z+450)
					{
						pos_enemy=my_camera.camera.WorldToViewportPoint(curr_target.transform.position);
						
						point_x=pos_enemy.x-pos_bullet.x;
						point_y=pos_enemy.y-pos_bullet.y;			
						
						
						if (!( point_x<=-stealth_size || point_x>=stealth_size || 
							   point_y<=-stealth_size || point_y>=stealth_size) )
						{
							curr_stealth_script=curr_target.GetComponent("stealth_script") as stealth_script; 
							curr_stealth_script.hp=(int)(curr_stealth_script.hp-damage_var);
							my_gg_script.money+=2;
							Destroy(gameObject);
							return;
						}
					}
				}
			}

			foreach(GameObject el in all_tank2)
			{
				curr_target=el;
				if (curr_target!=null)
				{
					if (curr_target.transform.position.z<my_camera.transform.position.z+450)
					{
						pos_enemy=my_camera.camera.WorldToViewportPoint(curr_target.transform.position);
						
						point_x=pos_enemy.x-pos_bullet.x;
						point_y=pos_enemy.y-pos_bullet.y;			
						
						
						if (!( point_x<=-tank2_size || point_x>=tank2_size || 
							   point_y<=-tank2_size || point_y>=tank2_size) )
						{
							curr_tank2_script=curr_target.GetComponent("tank2_script") as tank2_script; 
							curr_tank2_script.hp=(int)(curr_tank2_script.hp-damage_var);
							my_gg_script.money+=2;
							Destroy(gameObject);
							return;
						}
					}
				}
			}

			foreach(GameObject el in all_f111)
			{
				curr_target=el;
				if (curr_target!=null)
				{
					if (curr_target.transform.position.z<my_camera.transform.position.z+450)
					{
						pos_enemy=my_camera.camera.WorldToViewportPoint(curr_target.transform.position);
						
						point_x=pos_enemy.x-pos_bullet.x;
						point_y=pos_enemy.y-pos_bullet.y;			
						
						
						if (!( point_x<=-f111_size || point_x>=f111_size || 
							   point_y<=-f111_size || point_y>=f111_size) )
						{
							curr_f111_script=curr_target.GetComponent("f111_script") as f111_script; 
							curr_f111_script.hp=(int)(curr_f111_script.hp-damage_var);
							my_gg_script.money+=2;
							Destroy(gameObject);
							return;
						}
					}
				}
			}	
			
			
						
			foreach(GameObject el in all_gunsite)
			{
				curr_target=el;
				if (curr_target!=null)
				{
					if (curr_target.transform.position.z<my_camera.transform.position.z+450)
					{
						pos_enemy=my_camera.camera.WorldToViewportPoint(curr_target.transform.position);
						
						point_x=pos_enemy.x-pos_bullet.x;
						point_y=pos_enemy.y-pos_bullet.y;			
						
						
						if (!( point_x<=-gunsite_size || point_x>=gunsite_size || 
							   point_y<=-gunsite_size || point_y>=gunsite_size) )
						{
							curr_gunsite_script=curr_target.GetComponent("gunsite_script") as gunsite_script; 
							curr_gunsite_script.hp=(int)(curr_gunsite_script.hp-damage_var);
							my_gg_script.money+=2;
							Destroy(gameObject);
							return;
						}
					}
				}
			}


			foreach(GameObject el in all_mig29_2)
			{
				curr_target=el;
				if (curr_target!=null)
				{
					if (curr_target.transform.position.z<my_camera.transform.position.z+450)
					{
						pos_enemy=my_camera.camera.WorldToViewportPoint(curr_target.transform.position);
						
						point_x=pos_enemy.x-pos_bullet.x;
						point_y=pos_enemy.y-pos_bullet.y;			
						
						
						if (!( point_x<=-mig29_2_size || point_x>=mig29_2_size || 
							   point_y<=-mig29_2_size || point_y>=mig29_2_size) )
						{
							curr_mig29_2_script=curr_target.GetComponent("mig29_2_script") as mig29_2_script; 
							curr_mig29_2_script.hp=(int)(curr_mig29_2_script.hp-damage_var);
							my_gg_script.money+=2;
							Destroy(gameObject);
							return;
						}
					}
				}
			}			


			foreach(GameObject el in all_truck)
			{
				curr_target=el;
				if (curr_target!=null)
				{
					if (curr_target.transform.position.z<my_camera.transform.position.z+450)
					{
						pos_enemy=my_camera.camera.WorldToViewportPoint(curr_target.transform.position);
						
						point_x=pos_enemy.x-pos_bullet.x;
						point_y=pos_enemy.y-pos_bullet.y;			
						
						
						if (!( point_x<=-truck_size || point_x>=truck_size || 
							   point_y<=-truck_size || point_y>=truck_size) )
						{
							curr_truck_script=curr_target.GetComponent("truck_script") as truck_script; 
							curr_truck_script.hp=(int)(curr_truck_script.hp-damage_var);
							my_gg_script.money+=2;
							Destroy(gameObject);
							return;
						}
					}
				}
			}
			
			foreach(GameObject el in all_tank3)
			{
				curr_target=el;
				if (curr_target!=null)
				{
					if (curr_target.transform.position.z<my_camera.transform.position.z+450)
					{
						pos_enemy=my_camera.camera.WorldToViewportPoint(curr_target.transform.position);
						
						point_x=pos_enemy.x-pos_bullet.x;
						point_y=pos_enemy.y-pos_bullet.y;			
						
						
						if (!( point_x<=-tank3_size || point_x>=tank3_size || 
							   point_y<=-tank3_size || point_y>=tank3_size) )
						{
							curr_tank3_script=curr_target.GetComponent("tank3_script") as tank3_script; 
							curr_tank3_script.hp=(int)(curr_tank3_script.hp-damage_var);
							my_gg_script.money+=2;
							Destroy(gameObject);
							return;
						}
					}
				}
			}			
			
			
			// Unlike the other categories, this one subtracts damage_var from hp directly with no
			// int cast.
			foreach(GameObject el in all_boss1)
			{
				curr_target=el;
				if (curr_target!=null)
				{
					if (curr_target.transform.position.z<my_camera.transform.position.z+450)
					{
						pos_enemy=my_camera.camera.WorldToViewportPoint(curr_target.transform.position);
						
						point_x=pos_enemy.x-pos_bullet.x;
						point_y=pos_enemy.y-pos_bullet.y;			
						
						
						if (!( point_x<=-boss1_size || point_x>=boss1_size || 
							   point_y<=-boss1_size || point_y>=boss1_size) )
						{
							curr_boss1_script=curr_target.GetComponent("boss1_script") as boss1_script; 
							curr_boss1_script.hp-=damage_var;
							my_gg_script.money+=2;
							Destroy(gameObject);
							return;
						}
					}
				}
				
						
			}	
			
			// Bosses, trains, booths and the remaining types add two more conditions before the
			// box test. The enemy must be ahead of the camera in z, and its projected y must lie
			// strictly inside the view.
			foreach(GameObject el in all_boss2)
			{
				curr_target=el;
				if (curr_target!=null)
				{
					if (curr_target.transform.position.z<my_camera.transform.position.z+450)
					{
						// Only targets ahead of the camera in z can be hit.
						if (curr_target.transform.position.z>my_camera.transform.position.z)
						{
							pos_enemy=my_camera.camera.WorldToViewportPoint(curr_target.transform.position);
						
							point_x=pos_enemy.x-pos_bullet.x;
							point_y=pos_enemy.y-pos_bullet.y;			
						
						
							// The enemy's projected y must lie strictly between 0 and 1. So the
							// enemy's own position must be on screen vertically, not just close to
							// the bullet.
							if ( !(pos_enemy.y<=0 || pos_enemy.y>=1) )
							{
								if (!( point_x<=-boss2_size || point_x>=boss2_size || 
							  		 point_y<=-boss2_size || point_y>=boss2_size) )
								{
									curr_boss2_script=curr_target.GetComponent("boss2_script") as boss2_script; 
									curr_boss2_script.hp=(int)(curr_boss2_script.hp-damage_var);
									my_gg_script.money+=2;
									Destroy(gameObject);
									return;
								}
							}
						}
					}
				}				
						
			}
			
			foreach(GameObject el in all_boss3)
			{
				curr_target=el;
				if (curr_target!=null)
				{
					if (curr_target.transform.position.z<my_camera.transform.position.z+450)
					{
						if (curr_target.transform.position.z>my_camera.transform.position.z)
						{
							pos_enemy=my_camera.camera.WorldToViewportPoint(curr_target.transform.position);
						
							point_x=pos_enemy.x-pos_bullet.x;
							point_y=pos_enemy.y-pos_bullet.y;			
						
						
							if ( !(pos_enemy.y<=0 || pos_enemy.y>=1) )
							{
								if (!( point_x<=-boss3_size || point_x>=boss3_size || 
							  		 point_y<=-boss3_size || point_y>=boss3_size) )
								{
									curr_boss3_script=curr_target.GetComponent("boss3_script") as boss3_script; 
									curr_boss3_script.hp=(int)(curr_boss3_script.hp-damage_var);
									my_gg_script.money+=2;
									Destroy(gameObject);
									return;
								}
							}
						}
					}
				}
				
						
			}	
			
			
			
			// Same test as the boss categories, but the vertical half-size is reduced.
			foreach(GameObject el in all_train1)
			{
				curr_target=el;
				if (curr_target!=null)
				{
					if (curr_target.transform.position.z<my_camera.transform.position.z+450)
					{
						if (curr_target.transform.position.z>my_camera.transform.position.z)
						{
							pos_enemy=my_camera.camera.WorldToViewportPoint(curr_target.transform.position);
						
							point_x=pos_enemy.x-pos_bullet.x;
							point_y=pos_enemy.y-pos_bullet.y;			
						
						
							if ( !(pos_enemy.y<=0 || pos_enemy.y>=1) )
							{
								// The y limit is the size divided by 1.3, so the box is wider than
								// it is tall. A size of 0.1 gives about 0.077 vertically. The
								// widened size of 0.2 gives about 0.154.
								if (!( point_x<=-train1_size || point_x>=train1_size || 
							  		 point_y<=-train1_size/1.3f || point_y>=train1_size/1.3f) )
								{
									curr_train1_script=curr_target.GetComponent("train1_script") as train1_script; 
									curr_train1_script.hp=(int)(curr_train1_script.hp-damage_var);
									my_gg_script.money+=2;
									Destroy(gameObject);
									return;
								}
							}
						}
					}
				}
				
						
			}	
			
			
			foreach(GameObject el in all_train2)
			{
				curr_target=el;
				if (curr_target!=null)
				{
					if (curr_target.transform.position.z<my_camera.transform.position.z+450)
					{
						if (curr_target.transform.position.z>my_camera.transform.position.z)
						{
							pos_enemy=my_camera.camera.WorldToViewportPoint(curr_target.transform.position);
						
							point_x=pos_enemy.x-pos_bullet.x;
							point_y=pos_enemy.y-pos_bullet.y;			
						
						
							if ( !(pos_enemy.y<=0 || pos_enemy.y>=1) )
							{
								if (!( point_x<=-train2_size || point_x>=train2_size || 
							  		 point_y<=-train2_size/1.3f || point_y>=train2_size/1.3f) )
								{
									curr_train2_script=curr_target.GetComponent("train2_script") as train2_script; 
									curr_train2_script.hp=(int)(curr_train2_script.hp-damage_var);
									my_gg_script.money+=2;
									Destroy(gameObject);
									return;
								}
							}
						}
					}
				}
				
						
			}	
			
			
			foreach(GameObject el in all_booth)
			{
				curr_target=el;
				if (curr_target!=null)
				{
					if (curr_target.transform.position.z<my_camera.transform.position.z+450)
					{
						if (curr_target.transform.position.z>my_camera.transform.position.z)
						{
							pos_enemy=my_camera.camera.WorldToViewportPoint(curr_target.transform.position);
						
							point_x=pos_enemy.x-pos_bullet.x;
							point_y=pos_enemy.y-pos_bullet.y;			
						
						
							if ( !(pos_enemy.y<=0 || pos_enemy.y>=1) )
							{
								if (!( point_x<=-booth_size || point_x>=booth_size || 
							  		 point_y<=-booth_size || point_y>=booth_size) )
								{
									curr_booth_script=curr_target.GetComponent("booth_script") as booth_script; 
									curr_booth_script.hp=(int)(curr_booth_script.hp-damage_var);
									my_gg_script.money+=2;
									Destroy(gameObject);
									return;
								}
							}
						}
					}
				}
				
						
			}	
			
			
			foreach(GameObject el in all_boss5_core)
			{
				curr_target=el;
				if (curr_target!=null)
				{
					if (curr_target.transform.position.z<my_camera.transform.position.z+450)
					{
						if (curr_target.transform.position.z>my_camera.transform.position.z)
						{
							pos_enemy=my_camera.camera.WorldToViewportPoint(curr_target.transform.position);
						
							point_x=pos_enemy.x-pos_bullet.x;
							point_y=pos_enemy.y-pos_bullet.y;			
						
						
							if ( !(pos_enemy.y<=0 || pos_enemy.y>=1) )
							{
								if (!( point_x<=-boss5_core_size || point_x>=boss5_core_size || 
							  		 point_y<=-boss5_core_size || point_y>=boss5_core_size) )
								{
									curr_boss5_core_script=curr_target.GetComponent("boss5_core_script") as boss5_core_script; 
									curr_boss5_core_script.hp=(int)(curr_boss5_core_script.hp-damage_var);
									my_gg_script.money+=2;
									Destroy(gameObject);
									return;
								}
							}
						}
					}
				}
				
						
			}			
			
			
			
			foreach(GameObject el in all_kosmo)
			{
				curr_target=el;
				if (curr_target!=null)
				{
					if (curr_target.transform.position.z<my_camera.transform.position.z+450)
					{
						if (curr_target.transform.position.z>my_camera.transform.position.z)
						{
							pos_enemy=my_camera.camera.WorldToViewportPoint(curr_target.transform.position);
						
							point_x=pos_enemy.x-pos_bullet.x;
							point_y=pos_enemy.y-pos_bullet.y;			
						
						
							if ( !(pos_enemy.y<=0 || pos_enemy.y>=1) )
							{
								if (!( point_x<=-kosmo_size || point_x>=kosmo_size || 
							  		 point_y<=-kosmo_size || point_y>=kosmo_size) )
								{
									curr_kosmo_script=curr_target.GetComponent("kosmo_script") as kosmo_script; 
									curr_kosmo_script.hp=(int)(curr_kosmo_script.hp-damage_var);
									my_gg_script.money+=2;
									Destroy(gameObject);
									return;
								}
							}
						}
					}
				}
				
						
			}			
			
			
			// This category has a longer z reach and a taller box than the others.
			foreach(GameObject el in all_boss4)
			{
				curr_target=el;
				if (curr_target!=null)
				{
					// Reach here is 600 units ahead of the camera instead of 450.
					if (curr_target.transform.position.z<my_camera.transform.position.z+600)
					{
						if (curr_target.transform.position.z>my_camera.transform.position.z)
						{
							pos_enemy=my_camera.camera.WorldToViewportPoint(curr_target.transform.position);
						
							point_x=pos_enemy.x-pos_bullet.x;
							point_y=pos_enemy.y-pos_bullet.y;			
						
							// The script is fetched before the box test here, because its state
							// decides the box height.
							curr_boss4_script=curr_target.GetComponent("boss4_script") as boss4_script; 
							
							float z;
							// When mode is 1 and mode1_z is 2, the vertical half-size is tripled.
							// At the default size of 0.1 it becomes 0.3. At the widened size of
							// 0.2 it becomes 0.6.
							if (curr_boss4_script.mode==1 && curr_boss4_script.mode1_z==2)
							{
								z=3;
							}
							else z=1;
							
						
							// The projected y may go up to 1.5 here, so the enemy can still be hit
							// while somewhat above the top of the view.
							if ( !(pos_enemy.y<=0 || pos_enemy.y>=1.5f) )
							{
								// The x limit uses the plain size, while the y limit is scaled by
								// z.
								if (!( point_x<=-boss4_size || point_x>=boss4_size || 
							  		 point_y<=-boss4_size*z || point_y>=boss4_size*z) )
								{
									 
									curr_boss4_script.hp=(int)(curr_boss4_script.hp-damage_var);
									my_gg_script.money+=2;
									Destroy(gameObject);
									return;
								}
							}
						}
					}
				}
				
						
			}				
			
		}	
	}
		
	/// <summary>
	/// Setting enabled to false stops Unity from calling Update. The bullet then neither moves, nor
	/// leaves the bounds, nor hits anything until play is called.
	/// </summary>
	public void pause()
    {
    	enabled=false;
    }
    
    /// <summary>
    /// Resumes Update. speed and the frame counter keep the values they had when pause was called.
    /// </summary>
    public void play()
    {
    	enabled=true;
    }	
}
