/// <summary>
/// Runs a short-lived beam attached to the "gg" object that damages enemies lined up with it on
/// screen. Start caches gg, its script and the "camera" object and picks the damage amount from
/// game_mode. Update then animates the parts, follows gg, and each frame looks up every tagged
/// enemy kind. It projects both the beam and each enemy into camera viewport space and subtracts hp
/// when their viewport x values lie within that kind's half-width, with bosses and some large
/// targets taking smaller, random hits. The object destroys itself on its 200th Update, and pause
/// and play stop and resume Update through enabled.
/// </summary>
[System.Serializable]
public class bomb2_script : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Sets each kind's half-width of the hit band in viewport units, where 1.0 is the full screen
	/// width. A value of 0.1 gives a band 0.2 of the screen wide centered on the beam, 0.03 (f111)
	/// a much narrower one and 0.2 (gunsite, boss3) a wider one.
	/// </summary>
	public bomb2_script()
	{
		speed = 5;
		tank1_size = 0.1f;
		f16_size = 0.1f;
		ling_size = 0.1f;
		mig29_size = 0.1f;
		bronco_size = 0.1f;
		stealth_size = 0.1f;
		tank2_size = 0.1f;
		f111_size = 0.03f;
		gunsite_size = 0.2f;
		mig29_2_size = 0.1f;
		truck_size = 0.1f;
		tank3_size = 0.1f;
		boss1_size = 0.1f;
		boss2_size = 0.1f;
		boss3_size = 0.2f;
		train1_size = 0.1f;
		train2_size = 0.1f;
		booth_size = 0.1f;
		boss5_core_size = 0.1f;
		kosmo_size = 0.1f;
		boss4_size = 0.1f;
	}

	public virtual void Start()
	{
		my_gg = UnityEngine.GameObject.Find("gg");
		my_gg_script = (gg_script)(my_gg.GetComponent("gg_script"));
		my_camera = UnityEngine.GameObject.Find("camera");
		if (my_gg_script.sound_enabled == 1)
		{
			this.audio.Play();
		}
		// Ordinary enemies lose damage_var hp on every frame they are in the band, so 10 per frame
		// normally and 5 when game_mode is 3. The boss branches below test damage_var == 10 to
		// tell the two modes apart, so changing these values also changes which boss branch runs.
		damage_var = 10;
		if (my_gg_script.game_mode == 3)
		{
			damage_var = 5;
		}
	}

	/// <summary>
	/// Runs once per frame with no time scaling, so damage, animation and lifetime all depend on
	/// frame rate: at 60 frames per second the 200-frame life lasts about 3.3 seconds, and a tank
	/// held in the band loses 10 hp on each of those frames.
	/// </summary>
	public virtual void Update()
	{
		// offset falls 0.2 per frame; part2 scrolls the opposite way to part1 and part3, so the
		// textures appear to flow in two directions.
		offset -= 0.2f;
		part1.renderer.material.mainTextureOffset = new UnityEngine.Vector2(0, offset);
		part2.renderer.material.mainTextureOffset = new UnityEngine.Vector2(0, -offset);
		part3.renderer.material.mainTextureOffset = new UnityEngine.Vector2(0, offset);
		part2.transform.Rotate(0, 30, 0);
		part3.transform.Rotate(0, -30, 0);
		// part4 gets a fresh random turn of up to 360 degrees added each frame, so it jumps about
		// rather than spinning smoothly.
		part4.transform.Rotate(0, 0, UnityEngine.Random.value * 360);
		del_rel++;
		// del_rel counts Updates. Destroy takes effect at the end of the frame, so on the 200th
		// Update the rest of this method, including the hit checks, still runs once more.
		if (del_rel == 200)
		{
			UnityEngine.Object.Destroy(this.gameObject);
		}
		// The beam is placed on gg before the hit checks so that pos_bullet below is computed from
		// gg's current position rather than the previous frame's.
		this.transform.position = my_gg.transform.position;
		if (1 == 1)
		{
			// Every tagged enemy is looked up again each frame rather than cached, so enemies
			// spawned or destroyed since the last frame are picked up; the arrays are replaced
			// wholesale each time. A tag with no objects gives an empty array and its loop does
			// nothing.
			all_tank1 = UnityEngine.GameObject.FindGameObjectsWithTag("tank1");
			all_tank2 = UnityEngine.GameObject.FindGameObjectsWithTag("tank2");
			all_f16 = UnityEngine.GameObject.FindGameObjectsWithTag("f16");
			all_ling = UnityEngine.GameObject.FindGameObjectsWithTag("ling");
			all_mig29 = UnityEngine.GameObject.FindGameObjectsWithTag("mig29");
			all_bronco = UnityEngine.GameObject.FindGameObjectsWithTag("bronco");
			all_stealth = UnityEngine.GameObject.FindGameObjectsWithTag("stealth");
			all_f111 = UnityEngine.GameObject.FindGameObjectsWithTag("f111");
			all_gunsite = UnityEngine.GameObject.FindGameObjectsWithTag("gunsite");
			all_mig29_2 = UnityEngine.GameObject.FindGameObjectsWithTag("mig29_2");
			all_truck = UnityEngine.GameObject.FindGameObjectsWithTag("truck");
			all_tank3 = UnityEngine.GameObject.FindGameObjectsWithTag("tank3");
			all_boss1 = UnityEngine.GameObject.FindGameObjectsWithTag("boss1");
			all_boss2 = UnityEngine.GameObject.FindGameObjectsWithTag("boss2");
			all_boss3 = UnityEngine.GameObject.FindGameObjectsWithTag("boss3");
			all_train1 = UnityEngine.GameObject.FindGameObjectsWithTag("train1");
			all_train2 = UnityEngine.GameObject.FindGameObjectsWithTag("train2");
			all_booth = UnityEngine.GameObject.FindGameObjectsWithTag("booth");
			all_boss5_core = UnityEngine.GameObject.FindGameObjectsWithTag("boss5_core");
			all_kosmo = UnityEngine.GameObject.FindGameObjectsWithTag("kosmo");
			all_boss4 = UnityEngine.GameObject.FindGameObjectsWithTag("boss4");
			// Viewport coordinates run from 0 to 1 across the camera view, so comparing viewport x
			// rather than world x makes the hit band a fixed fraction of the screen however far
			// away an enemy is.
			pos_bullet = my_camera.camera.WorldToViewportPoint(this.transform.position);
			foreach (UnityEngine.GameObject enemy in all_tank1)
			{
				// The Unity null test also skips objects that have already been destroyed.
				if (enemy != null)
				{
					// Only enemies less than 450 world units beyond the camera along z are hit;
					// one at exactly camera z + 450 is excluded. These ordinary kinds have no
					// lower z limit and no viewport y test, so they can be hit even behind the
					// camera or off the top or bottom of the screen.
					if (!(enemy.transform.position.z >= my_camera.transform.position.z + 450))
					{
						pos_enemy = my_camera.camera.WorldToViewportPoint(enemy.transform.position);
						point_x = pos_enemy.x - pos_bullet.x;
						// The band is open at both ends: with tank1_size 0.1 and the beam at
						// viewport x 0.5, an enemy at 0.45 (point_x -0.05) is hit while one at 0.7
						// (point_x 0.2) is not.
						if (!(point_x <= -tank1_size) && !(point_x >= tank1_size))
						{
							curr_tank1_script = (tank1_script)(enemy.GetComponent("tank1_script"));
							// hp is cut by the full damage_var every frame the enemy stays in the
							// band, with no cooldown: ten frames in the band in normal mode remove
							// 100 hp. The cast to int truncates, but damage_var holds whole
							// numbers here so nothing is lost.
							curr_tank1_script.hp = ((int)((curr_tank1_script.hp - damage_var)));
						}
					}
				}
			}
			foreach (UnityEngine.GameObject enemy in all_f16)
			{
				if (enemy != null)
				{
					if (!(enemy.transform.position.z >= my_camera.transform.position.z + 450))
					{
						pos_enemy = my_camera.camera.WorldToViewportPoint(enemy.transform.position);
						point_x = pos_enemy.x - pos_bullet.x;
						if (!(point_x <= -f16_size) && !(point_x >= f16_size))
						{
							curr_f16_script = (f16_script)(enemy.GetComponent("f16_script"));
							curr_f16_script.hp = ((int)((curr_f16_script.hp - damage_var)));
						}
					}
				}
			}
			foreach (UnityEngine.GameObject enemy in all_ling)
			{
				if (enemy != null)
				{
					if (!(enemy.transform.position.z >= my_camera.transform.position.z + 450))
					{
						pos_enemy = my_camera.camera.WorldToViewportPoint(enemy.transform.position);
						point_x = pos_enemy.x - pos_bullet.x;
						if (!(point_x <= -ling_size) && !(point_x >= ling_size))
						{
							curr_ling_script = (ling_script)(enemy.GetComponent("ling_script"));
							curr_ling_script.hp = ((int)((curr_ling_script.hp - damage_var)));
						}
					}
				}
			}
			foreach (UnityEngine.GameObject enemy in all_mig29)
			{
				if (enemy != null)
				{
					if (!(enemy.transform.position.z >= my_camera.transform.position.z + 450))
					{
						pos_enemy = my_camera.camera.WorldToViewportPoint(enemy.transform.position);
						point_x = pos_enemy.x - pos_bullet.x;
						if (!(point_x <= -mig29_size) && !(point_x >= mig29_size))
						{
							curr_mig29_script = (mig29_script)(enemy.GetComponent("mig29_script"));
							curr_mig29_script.hp = ((int)((curr_mig29_script.hp - damage_var)));
						}
					}
				}
			}
			foreach (UnityEngine.GameObject enemy in all_bronco)
			{
				if (enemy != null)
				{
					if (!(enemy.transform.position.z >= my_camera.transform.position.z + 450))
					{
						pos_enemy = my_camera.camera.WorldToViewportPoint(enemy.transform.position);
						point_x = pos_enemy.x - pos_bullet.x;
						if (!(point_x <= -bronco_size) && !(point_x >= bronco_size))
						{
							curr_bronco_script = (bronco_script)(enemy.GetComponent("bronco_script"));
							curr_bronco_script.hp = ((int)((curr_bronco_script.hp - damage_var)));
						}
					}
				}
			}
			foreach (UnityEngine.GameObject enemy in all_stealth)
			{
				if (enemy != null)
				{
					if (!(enemy.transform.position.z >= my_camera.transform.position.z + 450))
					{
						pos_enemy = my_camera.camera.WorldToViewportPoint(enemy.transform.position);
						point_x = pos_enemy.x - pos_bullet.x;
						if (!(point_x <= -stealth_size) && !(point_x >= stealth_size))
						{
							curr_stealth_script = (stealth_script)(enemy.GetComponent("stealth_script"));
							curr_stealth_script.hp = ((int)((curr_stealth_script.hp - damage_var)));
						}
					}
				}
			}
			foreach (UnityEngine.GameObject enemy in all_tank2)
			{
				if (enemy != null)
				{
					if (!(enemy.transform.position.z >= my_camera.transform.position.z + 450))
					{
						pos_enemy = my_camera.camera.WorldToViewportPoint(enemy.transform.position);
						point_x = pos_enemy.x - pos_bullet.x;
						if (!(point_x <= -tank2_size) && !(point_x >= tank2_size))
						{
							curr_tank2_script = (tank2_script)(enemy.GetComponent("tank2_script"));
							curr_tank2_script.hp = ((int)((curr_tank2_script.hp - damage_var)));
						}
					}
				}
			}
			foreach (UnityEngine.GameObject enemy in all_f111)
			{
				if (enemy != null)
				{
					if (!(enemy.transform.position.z >= my_camera.transform.position.z + 450))
					{
						pos_enemy = my_camera.camera.WorldToViewportPoint(enemy.transform.position);
						point_x = pos_enemy.x - pos_bullet.x;
						// f111 uses a half-width of 0.03, so it has to sit within 3% of the screen
						// width of the beam, far tighter than the 0.1 of most kinds.
						if (!(point_x <= -f111_size) && !(point_x >= f111_size))
						{
							curr_f111_script = (f111_script)(enemy.GetComponent("f111_script"));
							curr_f111_script.hp = ((int)((curr_f111_script.hp - damage_var)));
						}
					}
				}
			}
			foreach (UnityEngine.GameObject enemy in all_gunsite)
			{
				if (enemy != null)
				{
					if (!(enemy.transform.position.z >= my_camera.transform.position.z + 450))
					{
						pos_enemy = my_camera.camera.WorldToViewportPoint(enemy.transform.position);
						point_x = pos_enemy.x - pos_bullet.x;
						// gunsite uses 0.2, twice the common half-width, so it is hit across 40%
						// of the screen width.
						if (!(point_x <= -gunsite_size) && !(point_x >= gunsite_size))
						{
							curr_gunsite_script = (gunsite_script)(enemy.GetComponent("gunsite_script"));
							curr_gunsite_script.hp = ((int)((curr_gunsite_script.hp - damage_var)));
						}
					}
				}
			}
			foreach (UnityEngine.GameObject enemy in all_mig29_2)
			{
				if (enemy != null)
				{
					if (!(enemy.transform.position.z >= my_camera.transform.position.z + 450))
					{
						pos_enemy = my_camera.camera.WorldToViewportPoint(enemy.transform.position);
						point_x = pos_enemy.x - pos_bullet.x;
						if (!(point_x <= -mig29_2_size) && !(point_x >= mig29_2_size))
						{
							curr_mig29_2_script = (mig29_2_script)(enemy.GetComponent("mig29_2_script"));
							curr_mig29_2_script.hp = ((int)((curr_mig29_2_script.hp - damage_var)));
						}
					}
				}
			}
			foreach (UnityEngine.GameObject enemy in all_truck)
			{
				if (enemy != null)
				{
					if (!(enemy.transform.position.z >= my_camera.transform.position.z + 450))
					{
						pos_enemy = my_camera.camera.WorldToViewportPoint(enemy.transform.position);
						point_x = pos_enemy.x - pos_bullet.x;
						if (!(point_x <= -truck_size) && !(point_x >= truck_size))
						{
							curr_truck_script = (truck_script)(enemy.GetComponent("truck_script"));
							curr_truck_script.hp = ((int)((curr_truck_script.hp - damage_var)));
						}
					}
				}
			}
			foreach (UnityEngine.GameObject enemy in all_tank3)
			{
				if (enemy != null)
				{
					if (!(enemy.transform.position.z >= my_camera.transform.position.z + 450))
					{
						pos_enemy = my_camera.camera.WorldToViewportPoint(enemy.transform.position);
						point_x = pos_enemy.x - pos_bullet.x;
						if (!(point_x <= -tank3_size) && !(point_x >= tank3_size))
						{
							curr_tank3_script = (tank3_script)(enemy.GetComponent("tank3_script"));
							curr_tank3_script.hp = ((int)((curr_tank3_script.hp - damage_var)));
						}
					}
				}
			}
			foreach (UnityEngine.GameObject enemy in all_boss1)
			{
				if (enemy != null)
				{
					if (!(enemy.transform.position.z >= my_camera.transform.position.z + 450))
					{
						pos_enemy = my_camera.camera.WorldToViewportPoint(enemy.transform.position);
						point_x = pos_enemy.x - pos_bullet.x;
						if (!(point_x <= -boss1_size) && !(point_x >= boss1_size))
						{
							curr_boss1_script = (boss1_script)(enemy.GetComponent("boss1_script"));
							// boss1 takes only 1 hp, and only when Random.value exceeds 0.5, about
							// half of frames. In game_mode 3 a second roll must also exceed 0.5,
							// so the hit rate falls to about a quarter of frames: over 200 frames
							// in the band that is roughly 100 hp normally and 50 hp in mode 3.
							if (!(UnityEngine.Random.value <= 0.5f))
							{
								if (damage_var == 10)
								{
									curr_boss1_script.hp = curr_boss1_script.hp - 1;
								}
								else
								{
									if (!(UnityEngine.Random.value <= 0.5f))
									{
										curr_boss1_script.hp = curr_boss1_script.hp - 1;
									}
								}
							}
						}
					}
				}
			}
			foreach (UnityEngine.GameObject enemy in all_boss2)
			{
				if (enemy != null)
				{
					if (!(enemy.transform.position.z >= my_camera.transform.position.z + 450))
					{
						// From here on, enemies must also be ahead of the camera along z; one at
						// exactly camera z is skipped, as is one behind it.
						if (!(enemy.transform.position.z <= my_camera.transform.position.z))
						{
							pos_enemy = my_camera.camera.WorldToViewportPoint(enemy.transform.position);
							point_x = pos_enemy.x - pos_bullet.x;
							// These kinds must also be strictly inside the viewport vertically,
							// with y between 0 and 1 exclusive, so an enemy off the top or bottom
							// edge is not hit even when it is in the x band.
							if (!(pos_enemy.y <= 0) && !(pos_enemy.y >= 1) && !(point_x <= -boss2_size) && !(point_x >= boss2_size))
							{
								curr_boss2_script = (boss2_script)(enemy.GetComponent("boss2_script"));
								// boss2 loses 1 hp when Random.value exceeds 0.4, about 60% of
								// frames, or when it exceeds 0.7 in game_mode 3, about 30%.
								if (damage_var == 10)
								{
									if (!(UnityEngine.Random.value <= 0.4f))
									{
										curr_boss2_script.hp = curr_boss2_script.hp - 1;
									}
								}
								else
								{
									if (!(UnityEngine.Random.value <= 0.7f))
									{
										curr_boss2_script.hp = curr_boss2_script.hp - 1;
									}
								}
							}
						}
					}
				}
			}
			foreach (UnityEngine.GameObject enemy in all_boss3)
			{
				if (enemy != null)
				{
					if (!(enemy.transform.position.z >= my_camera.transform.position.z + 450))
					{
						if (!(enemy.transform.position.z <= my_camera.transform.position.z))
						{
							pos_enemy = my_camera.camera.WorldToViewportPoint(enemy.transform.position);
							point_x = pos_enemy.x - pos_bullet.x;
							if (!(pos_enemy.y <= 0) && !(pos_enemy.y >= 1) && !(point_x <= -boss3_size) && !(point_x >= boss3_size))
							{
								curr_boss3_script = (boss3_script)(enemy.GetComponent("boss3_script"));
								// boss3 loses 4 hp per hit, on about half of frames normally and
								// about a fifth in game_mode 3, so on average roughly 2 hp and 0.8
								// hp per frame.
								if (damage_var == 10)
								{
									if (!(UnityEngine.Random.value <= 0.5f))
									{
										curr_boss3_script.hp = curr_boss3_script.hp - 4;
									}
								}
								else
								{
									if (!(UnityEngine.Random.value <= 0.8f))
									{
										curr_boss3_script.hp = curr_boss3_script.hp - 4;
									}
								}
							}
						}
					}
				}
			}
			foreach (UnityEngine.GameObject enemy in all_train1)
			{
				if (enemy != null)
				{
					if (!(enemy.transform.position.z >= my_camera.transform.position.z + 450))
					{
						if (!(enemy.transform.position.z <= my_camera.transform.position.z))
						{
							pos_enemy = my_camera.camera.WorldToViewportPoint(enemy.transform.position);
							point_x = pos_enemy.x - pos_bullet.x;
							if (!(pos_enemy.y <= 0) && !(pos_enemy.y >= 1) && !(point_x <= -train1_size) && !(point_x >= train1_size))
							{
								curr_train1_script = (train1_script)(enemy.GetComponent("train1_script"));
								// Trains ignore damage_var, losing 1 hp on about half of frames in
								// either mode.
								if (!(UnityEngine.Random.value <= 0.5f))
								{
									curr_train1_script.hp = curr_train1_script.hp - 1;
								}
							}
						}
					}
				}
			}
			foreach (UnityEngine.GameObject enemy in all_train2)
			{
				if (enemy != null)
				{
					if (!(enemy.transform.position.z >= my_camera.transform.position.z + 450))
					{
						if (!(enemy.transform.position.z <= my_camera.transform.position.z))
						{
							pos_enemy = my_camera.camera.WorldToViewportPoint(enemy.transform.position);
							point_x = pos_enemy.x - pos_bullet.x;
							// train2 loses 2 hp on about half of frames regardless of mode; its
							// band width comes from train1_size.
							if (!(pos_enemy.y <= 0) && !(pos_enemy.y >= 1) && !(point_x <= -train1_size) && !(point_x >= train1_size))
							{
								curr_train2_script = (train2_script)(enemy.GetComponent("train2_script"));
								if (!(UnityEngine.Random.value <= 0.5f))
								{
									curr_train2_script.hp = curr_train2_script.hp - 2;
								}
							}
						}
					}
				}
			}
			foreach (UnityEngine.GameObject enemy in all_booth)
			{
				if (enemy != null)
				{
					if (!(enemy.transform.position.z >= my_camera.transform.position.z + 450))
					{
						if (!(enemy.transform.position.z <= my_camera.transform.position.z))
						{
							// For booth the random roll comes before projection, so on about half
							// of frames the viewport conversion is skipped; when the roll passes
							// and the booth is in the band it loses 5 hp, in either mode.
							if (!(UnityEngine.Random.value <= 0.5f))
							{
								pos_enemy = my_camera.camera.WorldToViewportPoint(enemy.transform.position);
								point_x = pos_enemy.x - pos_bullet.x;
								if (!(pos_enemy.y <= 0) && !(pos_enemy.y >= 1) && !(point_x <= -booth_size) && !(point_x >= booth_size))
								{
									curr_booth_script = (booth_script)(enemy.GetComponent("booth_script"));
									curr_booth_script.hp = curr_booth_script.hp - 5;
								}
							}
						}
					}
				}
			}
			foreach (UnityEngine.GameObject enemy in all_boss5_core)
			{
				if (enemy != null)
				{
					if (!(enemy.transform.position.z >= my_camera.transform.position.z + 450))
					{
						if (!(enemy.transform.position.z <= my_camera.transform.position.z))
						{
							// boss5_core also rolls before projecting; a hit then costs 1 hp, and
							// in game_mode 3 a further roll above 0.5 is needed, so about a
							// quarter of frames hit instead of a half.
							if (!(UnityEngine.Random.value <= 0.5f))
							{
								pos_enemy = my_camera.camera.WorldToViewportPoint(enemy.transform.position);
								point_x = pos_enemy.x - pos_bullet.x;
								if (!(pos_enemy.y <= 0) && !(pos_enemy.y >= 1) && !(point_x <= -boss5_core_size) && !(point_x >= boss5_core_size))
								{
									curr_boss5_core_script = (boss5_core_script)(enemy.GetComponent("boss5_core_script"));
									if (damage_var == 10)
									{
										curr_boss5_core_script.hp = curr_boss5_core_script.hp - 1;
									}
									else
									{
										if (!(UnityEngine.Random.value <= 0.5f))
										{
											curr_boss5_core_script.hp = curr_boss5_core_script.hp - 1;
										}
									}
								}
							}
						}
					}
				}
			}
			foreach (UnityEngine.GameObject enemy in all_kosmo)
			{
				if (enemy != null)
				{
					if (!(enemy.transform.position.z >= my_camera.transform.position.z + 450))
					{
						if (!(enemy.transform.position.z <= my_camera.transform.position.z))
						{
							pos_enemy = my_camera.camera.WorldToViewportPoint(enemy.transform.position);
							point_x = pos_enemy.x - pos_bullet.x;
							if (!(pos_enemy.y <= 0) && !(pos_enemy.y >= 1) && !(point_x <= -kosmo_size) && !(point_x >= kosmo_size))
							{
								curr_kosmo_script = (kosmo_script)(enemy.GetComponent("kosmo_script"));
								// kosmo loses 3 hp on about half of frames, regardless of mode.
								if (!(UnityEngine.Random.value <= 0.5f))
								{
									curr_kosmo_script.hp = curr_kosmo_script.hp - 3;
								}
							}
						}
					}
				}
			}
			foreach (UnityEngine.GameObject enemy in all_boss4)
			{
				if (enemy != null)
				{
					if (!(enemy.transform.position.z >= my_camera.transform.position.z + 450))
					{
						if (!(enemy.transform.position.z <= my_camera.transform.position.z))
						{
							pos_enemy = my_camera.camera.WorldToViewportPoint(enemy.transform.position);
							point_x = pos_enemy.x - pos_bullet.x;
							if (!(pos_enemy.y <= 0) && !(pos_enemy.y >= 1) && !(point_x <= -boss4_size) && !(point_x >= boss4_size))
							{
								curr_boss4_script = (boss4_script)(enemy.GetComponent("boss4_script"));
								// boss4 is hit on about half of frames in both modes; only the
								// amount changes, 2 hp normally and 1 hp in game_mode 3.
								if (damage_var == 10)
								{
									if (!(UnityEngine.Random.value <= 0.5f))
									{
										curr_boss4_script.hp = curr_boss4_script.hp - 2;
									}
								}
								else
								{
									if (!(UnityEngine.Random.value <= 0.5f))
									{
										curr_boss4_script.hp = curr_boss4_script.hp - 1;
									}
								}
							}
						}
					}
				}
			}
		}
		screen_verefy++;
		// Every 15th frame the beam's viewport position is stored in pos, and the counter resets
		// to 0 so it cycles from 1 to 15.
		if (screen_verefy == 15)
		{
			screen_verefy = 0;
			pos = my_camera.camera.WorldToViewportPoint(this.transform.position);
		}
	}

	/// <summary>
	/// Setting enabled to false stops Unity from calling Update, which freezes animation, hit
	/// checks and the 200-frame lifetime count together until play sets it back.
	/// </summary>
	public virtual void pause()
	{
		enabled = false;
	}

	public virtual void play()
	{
		enabled = true;
	}

	public UnityEngine.GameObject part1;
	public UnityEngine.GameObject part2;
	public UnityEngine.GameObject part3;
	public UnityEngine.GameObject part4;
	float offset;
	float speed;
	/// <summary>
	/// Beam's viewport position, computed once per frame before the enemy loops and shared by all
	/// of them.
	/// </summary>
	UnityEngine.Vector3 pos_bullet;
	/// <summary>
	/// Frames elapsed since the beam started; the object is destroyed when this reaches 200.
	/// </summary>
	int del_rel;
	UnityEngine.GameObject my_gg;
	gg_script my_gg_script;
	UnityEngine.GameObject my_camera;
	public float point_x;
	public float point_y;
	UnityEngine.Vector3 pos_enemy;
	UnityEngine.Vector3 pos;
	/// <summary>
	/// Frame counter that wraps every 15 frames for the periodic refresh of pos.
	/// </summary>
	int screen_verefy;
	UnityEngine.GameObject[] all_tank1;
	tank1_script curr_tank1_script;
	/// <summary>
	/// Half-width of the hit band for this kind, in viewport x units; each kind's size field is
	/// used the same way.
	/// </summary>
	float tank1_size;
	UnityEngine.GameObject[] all_f16;
	f16_script curr_f16_script;
	float f16_size;
	UnityEngine.GameObject[] all_ling;
	ling_script curr_ling_script;
	float ling_size;
	UnityEngine.GameObject[] all_mig29;
	mig29_script curr_mig29_script;
	float mig29_size;
	UnityEngine.GameObject[] all_bronco;
	bronco_script curr_bronco_script;
	float bronco_size;
	UnityEngine.GameObject[] all_stealth;
	stealth_script curr_stealth_script;
	float stealth_size;
	UnityEngine.GameObject[] all_tank2;
	tank2_script curr_tank2_script;
	float tank2_size;
	UnityEngine.GameObject[] all_f111;
	f111_script curr_f111_script;
	float f111_size;
	UnityEngine.GameObject[] all_gunsite;
	gunsite_script curr_gunsite_script;
	float gunsite_size;
	UnityEngine.GameObject[] all_mig29_2;
	mig29_2_script curr_mig29_2_script;
	float mig29_2_size;
	UnityEngine.GameObject[] all_truck;
	truck_script curr_truck_script;
	float truck_size;
	UnityEngine.GameObject[] all_tank3;
	tank3_script curr_tank3_script;
	float tank3_size;
	UnityEngine.GameObject[] all_boss1;
	boss1_script curr_boss1_script;
	float boss1_size;
	UnityEngine.GameObject[] all_boss2;
	boss2_script curr_boss2_script;
	float boss2_size;
	UnityEngine.GameObject[] all_boss3;
	boss3_script curr_boss3_script;
	float boss3_size;
	UnityEngine.GameObject[] all_train1;
	train1_script curr_train1_script;
	float train1_size;
	UnityEngine.GameObject[] all_train2;
	train2_script curr_train2_script;
	float train2_size;
	UnityEngine.GameObject[] all_booth;
	booth_script curr_booth_script;
	float booth_size;
	UnityEngine.GameObject[] all_boss5_core;
	boss5_core_script curr_boss5_core_script;
	float boss5_core_size;
	UnityEngine.GameObject[] all_kosmo;
	kosmo_script curr_kosmo_script;
	float kosmo_size;
	UnityEngine.GameObject[] all_boss4;
	boss4_script curr_boss4_script;
	float boss4_size;
	/// <summary>
	/// Damage per frame for ordinary enemies, set in Start to 10 or 5; the boss branches also read
	/// it as the mode test.
	/// </summary>
	float damage_var;
	public virtual void Main()
	{
	}

}
