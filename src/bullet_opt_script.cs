/// <summary>
/// Moves a projectile forward each frame at a rising speed and, every few frames, tests it against
/// lists of tagged enemies by comparing their positions in the camera's viewport. Start caches the
/// player object "gg" with its gg_script, the camera, one array per enemy tag, and the damage per
/// hit chosen from game_mode. On its first frame Update checks the bullet's yaw; for four angles it
/// widens every hit box and makes the tests less frequent. Each frame it then moves the bullet,
/// removes it once it leaves a region around the camera, and walks the enemy arrays in a fixed
/// order. The first enemy whose projected position falls inside its box loses damage_var hp, the
/// player's money rises by the same amount, and the bullet is destroyed; pause and play switch all
/// of this off and on.
/// </summary>
[System.Serializable]
public class bullet_opt_script : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Distance moved per frame along the bullet's local forward axis; it starts at 10 and grows by
    /// 1 on every Update, so it counts per frame rather than per second.
    /// </summary>
    private System.Single speed;
    private UnityEngine.Vector3 pos_bullet;
    /// <summary>
    /// Player object, found by name in Start; its gg_script supplies game_mode and receives the
    /// money reward for every hit.
    /// </summary>
    private UnityEngine.GameObject my_gg;
    private gg_script my_gg_script;
    /// <summary>
    /// Camera object, found by name; the off-screen removal limits and the viewport projections
    /// used for hit tests are both measured from it.
    /// </summary>
    private UnityEngine.GameObject my_camera;
    /// <summary>
    /// Viewport-space offsets from the bullet to the enemy currently being tested, x then y; they
    /// are overwritten for each enemy checked and keep the last pair compared.
    /// </summary>
    public System.Single point_x;
    public System.Single point_y;
    private UnityEngine.Vector3 pos_enemy;
    /// <summary>
    /// Each enemy kind has three fields: the array of objects with that tag, captured once in
    /// Start; a field that receives the component of an enemy when it is hit; and the half-width of
    /// its square hit box in viewport units, where 1 is the full width or height of the view.
    /// </summary>
    private UnityEngine.GameObject[] all_tank1;
    private tank1_script curr_tank1_script;
    private System.Single tank1_size;
    private UnityEngine.GameObject[] all_f16;
    private f16_script curr_f16_script;
    private System.Single f16_size;
    private UnityEngine.GameObject[] all_ling;
    private ling_script curr_ling_script;
    private System.Single ling_size;
    private UnityEngine.GameObject[] all_mig29;
    private mig29_script curr_mig29_script;
    private System.Single mig29_size;
    private UnityEngine.GameObject[] all_bronco;
    private bronco_script curr_bronco_script;
    private System.Single bronco_size;
    private UnityEngine.GameObject[] all_stealth;
    private stealth_script curr_stealth_script;
    private System.Single stealth_size;
    private UnityEngine.GameObject[] all_tank2;
    private tank2_script curr_tank2_script;
    private System.Single tank2_size;
    private UnityEngine.GameObject[] all_f111;
    private f111_script curr_f111_script;
    private System.Single f111_size;
    private UnityEngine.GameObject[] all_gunsite;
    private gunsite_script curr_gunsite_script;
    private System.Single gunsite_size;
    private UnityEngine.GameObject[] all_mig29_2;
    private mig29_2_script curr_mig29_2_script;
    private System.Single mig29_2_size;
    private UnityEngine.GameObject[] all_truck;
    private truck_script curr_truck_script;
    private System.Single truck_size;
    private UnityEngine.GameObject[] all_tank3;
    private tank3_script curr_tank3_script;
    private System.Single tank3_size;
    private UnityEngine.GameObject[] all_boss1;
    private boss1_script curr_boss1_script;
    private System.Single boss1_size;
    private UnityEngine.GameObject[] all_boss2;
    private boss2_script curr_boss2_script;
    private System.Single boss2_size;
    private UnityEngine.GameObject[] all_boss3;
    private boss3_script curr_boss3_script;
    private System.Single boss3_size;
    private UnityEngine.GameObject[] all_train1;
    private train1_script curr_train1_script;
    private System.Single train1_size;
    private UnityEngine.GameObject[] all_train2;
    private train2_script curr_train2_script;
    private System.Single train2_size;
    private UnityEngine.GameObject[] all_booth;
    private booth_script curr_booth_script;
    private System.Single booth_size;
    private UnityEngine.GameObject[] all_boss5_core;
    private boss5_core_script curr_boss5_core_script;
    private System.Single boss5_core_size;
    private UnityEngine.GameObject[] all_kosmo;
    private kosmo_script curr_kosmo_script;
    private System.Single kosmo_size;
    private UnityEngine.GameObject[] all_boss4;
    private boss4_script curr_boss4_script;
    private System.Single boss4_size;
    /// <summary>
    /// Frame counter that throttles hit tests. Update increments it each frame and runs a test only
    /// when it exceeds verefy_need, then resets it to zero.
    /// </summary>
    private System.Int32 verefy_rel;
    /// <summary>
    /// Number of frames skipped between hit tests; 2 by default and 7 for angled bullets.
    /// </summary>
    private System.Int32 verefy_need;
    private System.Single number;
    private System.Single test_var;
    /// <summary>
    /// Zero until the first Update, which sets it to 1 so that the yaw check and box widening
    /// happen only once.
    /// </summary>
    private System.Int32 one_angle_ver;
    /// <summary>
    /// Amount taken from an enemy's hp and added to the player's money per hit; Start sets it to 2,
    /// or to 1 in game mode 3.
    /// </summary>
    private System.Single damage_var;
    /// <summary>
    /// Sets the defaults. speed is 10. The boxes are 0.08 for most kinds and 0.1 for tank3, boss2,
    /// boss3, both trains, booth, boss5_core, kosmo and boss4. A verefy_need of 2 gives one hit
    /// test every third frame.
    /// </summary>
    public bullet_opt_script()
    {
        this.speed = 10f;
        this.tank1_size = 0.08f;
        this.f16_size = 0.08f;
        this.ling_size = 0.08f;
        this.mig29_size = 0.08f;
        this.bronco_size = 0.08f;
        this.stealth_size = 0.08f;
        this.tank2_size = 0.08f;
        this.f111_size = 0.08f;
        this.gunsite_size = 0.08f;
        this.mig29_2_size = 0.08f;
        this.truck_size = 0.08f;
        this.tank3_size = 0.1f;
        this.boss1_size = 0.08f;
        this.boss2_size = 0.1f;
        this.boss3_size = 0.1f;
        this.train1_size = 0.1f;
        this.train2_size = 0.1f;
        this.booth_size = 0.1f;
        this.boss5_core_size = 0.1f;
        this.kosmo_size = 0.1f;
        this.boss4_size = 0.1f;
        // Trace: verefy_rel goes 1, 2, 3; on the third frame 3 > 2, so the test runs and the
        // counter resets. Tests therefore happen on frames 3, 6, 9 and so on.
        this.verefy_need = 2;
        this.number = 20f;
        this.test_var = 23f;
    }
    /// <summary>
    /// Both "gg" and "camera" must exist in the scene when the bullet starts, because their
    /// components are used below and in Update without checks. FindGameObjectsWithTag returns an
    /// array built at that moment. Enemies created after this bullet starts are never tested by it.
    /// Enemies destroyed later stay in the arrays and are skipped by the null checks in Update.
    /// </summary>
    public virtual void Start()
    {
        this.my_gg = UnityEngine.GameObject.Find("gg");
        // The string overload of GetComponent returns a plain Component, so the result is cast to
        // gg_script.
        this.my_gg_script = ((gg_script)this.my_gg.GetComponent("gg_script"));
        this.my_camera = UnityEngine.GameObject.Find("camera");
        // One array per tag. The order of the loops in Update, not the order of these lookups,
        // decides which group wins when several enemies overlap the bullet.
        this.all_tank1 = UnityEngine.GameObject.FindGameObjectsWithTag("tank1");
        this.all_tank2 = UnityEngine.GameObject.FindGameObjectsWithTag("tank2");
        this.all_f16 = UnityEngine.GameObject.FindGameObjectsWithTag("f16");
        this.all_ling = UnityEngine.GameObject.FindGameObjectsWithTag("ling");
        this.all_mig29 = UnityEngine.GameObject.FindGameObjectsWithTag("mig29");
        this.all_bronco = UnityEngine.GameObject.FindGameObjectsWithTag("bronco");
        this.all_stealth = UnityEngine.GameObject.FindGameObjectsWithTag("stealth");
        this.all_f111 = UnityEngine.GameObject.FindGameObjectsWithTag("f111");
        this.all_gunsite = UnityEngine.GameObject.FindGameObjectsWithTag("gunsite");
        this.all_mig29_2 = UnityEngine.GameObject.FindGameObjectsWithTag("mig29_2");
        this.all_truck = UnityEngine.GameObject.FindGameObjectsWithTag("truck");
        this.all_tank3 = UnityEngine.GameObject.FindGameObjectsWithTag("tank3");
        this.all_boss1 = UnityEngine.GameObject.FindGameObjectsWithTag("boss1");
        this.all_boss2 = UnityEngine.GameObject.FindGameObjectsWithTag("boss2");
        this.all_boss3 = UnityEngine.GameObject.FindGameObjectsWithTag("boss3");
        this.all_train1 = UnityEngine.GameObject.FindGameObjectsWithTag("train1");
        this.all_train2 = UnityEngine.GameObject.FindGameObjectsWithTag("train2");
        this.all_booth = UnityEngine.GameObject.FindGameObjectsWithTag("booth");
        this.all_boss5_core = UnityEngine.GameObject.FindGameObjectsWithTag("boss5_core");
        this.all_kosmo = UnityEngine.GameObject.FindGameObjectsWithTag("kosmo");
        this.all_boss4 = UnityEngine.GameObject.FindGameObjectsWithTag("boss4");
        // Damage and reward share this single value, so changing it changes both the hp lost per
        // hit and the money gained per hit.
        this.damage_var = 2f;
        // Game mode 3 halves both the damage dealt and the money earned per hit.
        if (this.my_gg_script.game_mode == 3) this.damage_var = 1f;
    }
    /// <summary>
    /// Runs once per frame while the component is enabled. It does a one-time yaw check, moves the
    /// bullet, removes it outside the play area, and then runs the throttled hit test over the
    /// enemy groups, stopping at the first hit.
    /// </summary>
    public virtual void Update()
    {
        // Speed rises before the move, so the first step is 11 units and the second is 12. After n
        // frames the bullet has travelled 10n + n(n+1)/2 units, e.g. 65 after 5 frames. The step
        // is not scaled by frame time.
        this.speed += 1f;
        if (this.one_angle_ver == 0)
        {
            this.one_angle_ver = 1;
            // eulerAngles.y is reported in the range 0 to 360, so yaws of -20 and -40 read as 340
            // and 320. Rounding to whole degrees lets small float error still match. Bullets
            // turned 20 or 40 degrees either side of straight ahead take this branch; any other
            // yaw keeps the defaults.
            if (UnityEngine.Mathf.Round(this.transform.eulerAngles.y) == 20 || UnityEngine.Mathf.Round(this.transform.eulerAngles.y) == 340 || UnityEngine.Mathf.Round(this.transform.eulerAngles.y) == 320 || UnityEngine.Mathf.Round(this.transform.eulerAngles.y) == 40)
            {
                // Angled bullets test only every eighth frame, since verefy_rel must exceed 7, and
                // use larger boxes. For example, tank1 goes from 0.08 to 0.13 and boss1 goes from
                // 0.08 to 0.2, so each test covers a wider area of the screen.
                this.verefy_need = 7;
                this.tank1_size = 0.13f;
                this.f16_size = 0.13f;
                this.ling_size = 0.13f;
                this.mig29_size = 0.13f;
                this.bronco_size = 0.13f;
                this.stealth_size = 0.13f;
                // tank2 widens to 0.16, more than the 0.13 given to the other 0.08 kinds.
                this.tank2_size = 0.16f;
                this.f111_size = 0.13f;
                this.gunsite_size = 0.13f;
                this.mig29_2_size = 0.13f;
                this.truck_size = 0.13f;
                this.tank3_size = 0.17f;
                this.boss1_size = 0.2f;
                this.boss2_size = 0.2f;
                this.boss3_size = 0.2f;
                this.train1_size = 0.2f;
                this.train2_size = 0.2f;
                // booth widens only to 0.13 from its 0.1 default, while the other 0.1 kinds except
                // tank3 go to 0.2.
                this.booth_size = 0.13f;
                this.boss5_core_size = 0.2f;
                this.kosmo_size = 0.2f;
                this.boss4_size = 0.2f;
            }
        }
        // Translate uses local space by default, so the bullet moves along its own facing; this is
        // how angled bullets travel diagonally across the field.
        this.transform.Translate(UnityEngine.Vector3.forward * this.speed);
        // Bullets more than 500 units ahead of the camera or more than 155 units to either side
        // are removed. Destroy takes effect at the end of the frame, so the rest of this Update
        // still runs and can still register a hit on this frame.
        if (this.transform.position.z > this.my_camera.transform.position.z + 500) UnityEngine.Object.Destroy(this.gameObject);
        if (this.transform.position.x < this.my_camera.transform.position.x - 155) UnityEngine.Object.Destroy(this.gameObject);
        if (this.transform.position.x > this.my_camera.transform.position.x + 155) UnityEngine.Object.Destroy(this.gameObject);
        // Set only inside the boss4 loop, where it scales that group's vertical half-height.
        int height_factor;
        UnityEngine.GameObject enemy;
        // The counter advances every frame, including frames on which the bullet was just
        // scheduled for removal.
        this.verefy_rel++;
        if (this.verefy_rel > this.verefy_need)
        {
            this.verefy_rel = 0;
            // The bullet is projected once per test. Viewport x and y run from 0 at the
            // bottom-left to 1 at the top-right of the camera view, so all box sizes below are
            // fractions of the screen rather than world distances.
            this.pos_bullet = this.my_camera.camera.WorldToViewportPoint(this.transform.position);
            // Each group loop skips entries whose objects were destroyed, because Unity's == null
            // is true for them. It also skips enemies 450 or more units ahead of the camera. It
            // then projects the enemy and counts a hit when both offsets lie strictly inside plus
            // or minus size. Example with size 0.08: a bullet at (0.50, 0.30) and an enemy at
            // (0.55, 0.36) give offsets 0.05 and 0.06, which is a hit; an enemy at (0.58, 0.30)
            // gives an x offset of 0.08, which is not below 0.08, so there is no hit.
            foreach (UnityEngine.GameObject item in this.all_tank1)
            {
                enemy = item;
                if (!(enemy == null))
                {
                    if (!(enemy.transform.position.z >= this.my_camera.transform.position.z + 450))
                    {
                        this.pos_enemy = this.my_camera.camera.WorldToViewportPoint(enemy.transform.position);
                        this.point_x = this.pos_enemy.x - this.pos_bullet.x;
                        this.point_y = this.pos_enemy.y - this.pos_bullet.y;
                        if (!(this.point_x <= -this.tank1_size) && !(this.point_x >= this.tank1_size) && !(this.point_y <= -this.tank1_size) && !(this.point_y >= this.tank1_size))
                        {
                            // The component is fetched only after a hit is found, so enemies that
                            // miss cost no lookup.
                            this.curr_tank1_script = ((tank1_script)enemy.GetComponent("tank1_script"));
                            // The subtraction is done in float and cast back to int. With
                            // damage_var at 1 or 2, no fraction is lost.
                            this.curr_tank1_script.hp = (System.Int32)(this.curr_tank1_script.hp - this.damage_var);
                            this.my_gg_script.money = (System.Int32)(this.my_gg_script.money + this.damage_var);
                            // Destroying the bullet and returning means one bullet damages at most
                            // one enemy per test. Groups that come earlier in this sequence take
                            // the hit when several enemies overlap.
                            UnityEngine.Object.Destroy(this.gameObject);
                            return;
                        }
                    }
                }
            }
            // Same test as for tank1, using f16_size.
            foreach (UnityEngine.GameObject item in this.all_f16)
            {
                enemy = item;
                if (!(enemy == null))
                {
                    if (!(enemy.transform.position.z >= this.my_camera.transform.position.z + 450))
                    {
                        this.pos_enemy = this.my_camera.camera.WorldToViewportPoint(enemy.transform.position);
                        this.point_x = this.pos_enemy.x - this.pos_bullet.x;
                        this.point_y = this.pos_enemy.y - this.pos_bullet.y;
                        if (!(this.point_x <= -this.f16_size) && !(this.point_x >= this.f16_size) && !(this.point_y <= -this.f16_size) && !(this.point_y >= this.f16_size))
                        {
                            this.curr_f16_script = ((f16_script)enemy.GetComponent("f16_script"));
                            this.curr_f16_script.hp = (System.Int32)(this.curr_f16_script.hp - this.damage_var);
                            this.my_gg_script.money = (System.Int32)(this.my_gg_script.money + this.damage_var);
                            UnityEngine.Object.Destroy(this.gameObject);
                            return;
                        }
                    }
                }
            }
            // Same test, using ling_size.
            foreach (UnityEngine.GameObject item in this.all_ling)
            {
                enemy = item;
                if (!(enemy == null))
                {
                    if (!(enemy.transform.position.z >= this.my_camera.transform.position.z + 450))
                    {
                        this.pos_enemy = this.my_camera.camera.WorldToViewportPoint(enemy.transform.position);
                        this.point_x = this.pos_enemy.x - this.pos_bullet.x;
                        this.point_y = this.pos_enemy.y - this.pos_bullet.y;
                        if (!(this.point_x <= -this.ling_size) && !(this.point_x >= this.ling_size) && !(this.point_y <= -this.ling_size) && !(this.point_y >= this.ling_size))
                        {
                            this.curr_ling_script = ((ling_script)enemy.GetComponent("ling_script"));
                            this.curr_ling_script.hp = (System.Int32)(this.curr_ling_script.hp - this.damage_var);
                            this.my_gg_script.money = (System.Int32)(this.my_gg_script.money + this.damage_var);
                            UnityEngine.Object.Destroy(this.gameObject);
                            return;
                        }
                    }
                }
            }
            // Same test, using mig29_size.
            foreach (UnityEngine.GameObject item in this.all_mig29)
            {
                enemy = item;
                if (!(enemy == null))
                {
                    if (!(enemy.transform.position.z >= this.my_camera.transform.position.z + 450))
                    {
                        this.pos_enemy = this.my_camera.camera.WorldToViewportPoint(enemy.transform.position);
                        this.point_x = this.pos_enemy.x - this.pos_bullet.x;
                        this.point_y = this.pos_enemy.y - this.pos_bullet.y;
                        if (!(this.point_x <= -this.mig29_size) && !(this.point_x >= this.mig29_size) && !(this.point_y <= -this.mig29_size) && !(this.point_y >= this.mig29_size))
                        {
                            this.curr_mig29_script = ((mig29_script)enemy.GetComponent("mig29_script"));
                            this.curr_mig29_script.hp = (System.Int32)(this.curr_mig29_script.hp - this.damage_var);
                            this.my_gg_script.money = (System.Int32)(this.my_gg_script.money + this.damage_var);
                            UnityEngine.Object.Destroy(this.gameObject);
                            return;
                        }
                    }
                }
            }
            // Same test, using bronco_size.
            foreach (UnityEngine.GameObject item in this.all_bronco)
            {
                enemy = item;
                if (!(enemy == null))
                {
                    if (!(enemy.transform.position.z >= this.my_camera.transform.position.z + 450))
                    {
                        this.pos_enemy = this.my_camera.camera.WorldToViewportPoint(enemy.transform.position);
                        this.point_x = this.pos_enemy.x - this.pos_bullet.x;
                        this.point_y = this.pos_enemy.y - this.pos_bullet.y;
                        if (!(this.point_x <= -this.bronco_size) && !(this.point_x >= this.bronco_size) && !(this.point_y <= -this.bronco_size) && !(this.point_y >= this.bronco_size))
                        {
                            this.curr_bronco_script = ((bronco_script)enemy.GetComponent("bronco_script"));
                            this.curr_bronco_script.hp = (System.Int32)(this.curr_bronco_script.hp - this.damage_var);
                            this.my_gg_script.money = (System.Int32)(this.my_gg_script.money + this.damage_var);
                            UnityEngine.Object.Destroy(this.gameObject);
                            return;
                        }
                    }
                }
            }
            // Same test, using stealth_size.
            foreach (UnityEngine.GameObject item in this.all_stealth)
            {
                enemy = item;
                if (!(enemy == null))
                {
                    if (!(enemy.transform.position.z >= this.my_camera.transform.position.z + 450))
                    {
                        this.pos_enemy = this.my_camera.camera.WorldToViewportPoint(enemy.transform.position);
                        this.point_x = this.pos_enemy.x - this.pos_bullet.x;
                        this.point_y = this.pos_enemy.y - this.pos_bullet.y;
                        if (!(this.point_x <= -this.stealth_size) && !(this.point_x >= this.stealth_size) && !(this.point_y <= -this.stealth_size) && !(this.point_y >= this.stealth_size))
                        {
                            this.curr_stealth_script = ((stealth_script)enemy.GetComponent("stealth_script"));
                            this.curr_stealth_script.hp = (System.Int32)(this.curr_stealth_script.hp - this.damage_var);
                            this.my_gg_script.money = (System.Int32)(this.my_gg_script.money + this.damage_var);
                            UnityEngine.Object.Destroy(this.gameObject);
                            return;
                        }
                    }
                }
            }
            // Same test, using tank2_size, whose angled-bullet value of 0.16 is larger than that
            // of its neighbours.
            foreach (UnityEngine.GameObject item in this.all_tank2)
            {
                enemy = item;
                if (!(enemy == null))
                {
                    if (!(enemy.transform.position.z >= this.my_camera.transform.position.z + 450))
                    {
                        this.pos_enemy = this.my_camera.camera.WorldToViewportPoint(enemy.transform.position);
                        this.point_x = this.pos_enemy.x - this.pos_bullet.x;
                        this.point_y = this.pos_enemy.y - this.pos_bullet.y;
                        if (!(this.point_x <= -this.tank2_size) && !(this.point_x >= this.tank2_size) && !(this.point_y <= -this.tank2_size) && !(this.point_y >= this.tank2_size))
                        {
                            this.curr_tank2_script = ((tank2_script)enemy.GetComponent("tank2_script"));
                            this.curr_tank2_script.hp = (System.Int32)(this.curr_tank2_script.hp - this.damage_var);
                            this.my_gg_script.money = (System.Int32)(this.my_gg_script.money + this.damage_var);
                            UnityEngine.Object.Destroy(this.gameObject);
                            return;
                        }
                    }
                }
            }
            // Same test, using f111_size.
            foreach (UnityEngine.GameObject item in this.all_f111)
            {
                enemy = item;
                if (!(enemy == null))
                {
                    if (!(enemy.transform.position.z >= this.my_camera.transform.position.z + 450))
                    {
                        this.pos_enemy = this.my_camera.camera.WorldToViewportPoint(enemy.transform.position);
                        this.point_x = this.pos_enemy.x - this.pos_bullet.x;
                        this.point_y = this.pos_enemy.y - this.pos_bullet.y;
                        if (!(this.point_x <= -this.f111_size) && !(this.point_x >= this.f111_size) && !(this.point_y <= -this.f111_size) && !(this.point_y >= this.f111_size))
                        {
                            this.curr_f111_script = ((f111_script)enemy.GetComponent("f111_script"));
                            this.curr_f111_script.hp = (System.Int32)(this.curr_f111_script.hp - this.damage_var);
                            this.my_gg_script.money = (System.Int32)(this.my_gg_script.money + this.damage_var);
                            UnityEngine.Object.Destroy(this.gameObject);
                            return;
                        }
                    }
                }
            }
            // Same test, using gunsite_size.
            foreach (UnityEngine.GameObject item in this.all_gunsite)
            {
                enemy = item;
                if (!(enemy == null))
                {
                    if (!(enemy.transform.position.z >= this.my_camera.transform.position.z + 450))
                    {
                        this.pos_enemy = this.my_camera.camera.WorldToViewportPoint(enemy.transform.position);
                        this.point_x = this.pos_enemy.x - this.pos_bullet.x;
                        this.point_y = this.pos_enemy.y - this.pos_bullet.y;
                        if (!(this.point_x <= -this.gunsite_size) && !(this.point_x >= this.gunsite_size) && !(this.point_y <= -this.gunsite_size) && !(this.point_y >= this.gunsite_size))
                        {
                            this.curr_gunsite_script = ((gunsite_script)enemy.GetComponent("gunsite_script"));
                            this.curr_gunsite_script.hp = (System.Int32)(this.curr_gunsite_script.hp - this.damage_var);
                            this.my_gg_script.money = (System.Int32)(this.my_gg_script.money + this.damage_var);
                            UnityEngine.Object.Destroy(this.gameObject);
                            return;
                        }
                    }
                }
            }
            // Same test, using mig29_2_size; this group is separate from the mig29 group and has
            // its own tag and component type.
            foreach (UnityEngine.GameObject item in this.all_mig29_2)
            {
                enemy = item;
                if (!(enemy == null))
                {
                    if (!(enemy.transform.position.z >= this.my_camera.transform.position.z + 450))
                    {
                        this.pos_enemy = this.my_camera.camera.WorldToViewportPoint(enemy.transform.position);
                        this.point_x = this.pos_enemy.x - this.pos_bullet.x;
                        this.point_y = this.pos_enemy.y - this.pos_bullet.y;
                        if (!(this.point_x <= -this.mig29_2_size) && !(this.point_x >= this.mig29_2_size) && !(this.point_y <= -this.mig29_2_size) && !(this.point_y >= this.mig29_2_size))
                        {
                            this.curr_mig29_2_script = ((mig29_2_script)enemy.GetComponent("mig29_2_script"));
                            this.curr_mig29_2_script.hp = (System.Int32)(this.curr_mig29_2_script.hp - this.damage_var);
                            this.my_gg_script.money = (System.Int32)(this.my_gg_script.money + this.damage_var);
                            UnityEngine.Object.Destroy(this.gameObject);
                            return;
                        }
                    }
                }
            }
            // Same test, using truck_size.
            foreach (UnityEngine.GameObject item in this.all_truck)
            {
                enemy = item;
                if (!(enemy == null))
                {
                    if (!(enemy.transform.position.z >= this.my_camera.transform.position.z + 450))
                    {
                        this.pos_enemy = this.my_camera.camera.WorldToViewportPoint(enemy.transform.position);
                        this.point_x = this.pos_enemy.x - this.pos_bullet.x;
                        this.point_y = this.pos_enemy.y - this.pos_bullet.y;
                        if (!(this.point_x <= -this.truck_size) && !(this.point_x >= this.truck_size) && !(this.point_y <= -this.truck_size) && !(this.point_y >= this.truck_size))
                        {
                            this.curr_truck_script = ((truck_script)enemy.GetComponent("truck_script"));
                            this.curr_truck_script.hp = (System.Int32)(this.curr_truck_script.hp - this.damage_var);
                            this.my_gg_script.money = (System.Int32)(this.my_gg_script.money + this.damage_var);
                            UnityEngine.Object.Destroy(this.gameObject);
                            return;
                        }
                    }
                }
            }
            // Same test, using tank3_size, which is 0.1 normally and 0.17 for angled bullets.
            foreach (UnityEngine.GameObject item in this.all_tank3)
            {
                enemy = item;
                if (!(enemy == null))
                {
                    if (!(enemy.transform.position.z >= this.my_camera.transform.position.z + 450))
                    {
                        this.pos_enemy = this.my_camera.camera.WorldToViewportPoint(enemy.transform.position);
                        this.point_x = this.pos_enemy.x - this.pos_bullet.x;
                        this.point_y = this.pos_enemy.y - this.pos_bullet.y;
                        if (!(this.point_x <= -this.tank3_size) && !(this.point_x >= this.tank3_size) && !(this.point_y <= -this.tank3_size) && !(this.point_y >= this.tank3_size))
                        {
                            this.curr_tank3_script = ((tank3_script)enemy.GetComponent("tank3_script"));
                            this.curr_tank3_script.hp = (System.Int32)(this.curr_tank3_script.hp - this.damage_var);
                            this.my_gg_script.money = (System.Int32)(this.my_gg_script.money + this.damage_var);
                            UnityEngine.Object.Destroy(this.gameObject);
                            return;
                        }
                    }
                }
            }
            // boss1 keeps the small 0.08 box at normal angles but widens to 0.2 for angled
            // bullets.
            foreach (UnityEngine.GameObject item in this.all_boss1)
            {
                enemy = item;
                if (!(enemy == null))
                {
                    if (!(enemy.transform.position.z >= this.my_camera.transform.position.z + 450))
                    {
                        this.pos_enemy = this.my_camera.camera.WorldToViewportPoint(enemy.transform.position);
                        this.point_x = this.pos_enemy.x - this.pos_bullet.x;
                        this.point_y = this.pos_enemy.y - this.pos_bullet.y;
                        if (!(this.point_x <= -this.boss1_size) && !(this.point_x >= this.boss1_size) && !(this.point_y <= -this.boss1_size) && !(this.point_y >= this.boss1_size))
                        {
                            this.curr_boss1_script = ((boss1_script)enemy.GetComponent("boss1_script"));
                            // Unlike the other groups, the result is assigned without an int cast,
                            // so boss1's hp field holds a floating-point value and takes the
                            // difference directly.
                            this.curr_boss1_script.hp = this.curr_boss1_script.hp - this.damage_var;
                            this.my_gg_script.money = (System.Int32)(this.my_gg_script.money + this.damage_var);
                            UnityEngine.Object.Destroy(this.gameObject);
                            return;
                        }
                    }
                }
            }
            // From this group on, two extra filters apply. The enemy must be strictly ahead of the
            // camera in z, and its own projected y must lie strictly between 0 and 1, inside the
            // vertical span of the view. An enemy whose centre is just off the top or bottom edge
            // cannot be hit, even if the bullet is close to it.
            foreach (UnityEngine.GameObject item in this.all_boss2)
            {
                enemy = item;
                if (!(enemy == null))
                {
                    if (!(enemy.transform.position.z >= this.my_camera.transform.position.z + 450))
                    {
                        if (!(enemy.transform.position.z <= this.my_camera.transform.position.z))
                        {
                            this.pos_enemy = this.my_camera.camera.WorldToViewportPoint(enemy.transform.position);
                            this.point_x = this.pos_enemy.x - this.pos_bullet.x;
                            this.point_y = this.pos_enemy.y - this.pos_bullet.y;
                            // The viewport-range conditions come first, so an enemy outside the
                            // view fails before its offsets are compared.
                            if (!(this.pos_enemy.y <= 0) && !(this.pos_enemy.y >= 1) && !(this.point_x <= -this.boss2_size) && !(this.point_x >= this.boss2_size) && !(this.point_y <= -this.boss2_size) && !(this.point_y >= this.boss2_size))
                            {
                                this.curr_boss2_script = ((boss2_script)enemy.GetComponent("boss2_script"));
                                this.curr_boss2_script.hp = (System.Int32)(this.curr_boss2_script.hp - this.damage_var);
                                this.my_gg_script.money = (System.Int32)(this.my_gg_script.money + this.damage_var);
                                UnityEngine.Object.Destroy(this.gameObject);
                                return;
                            }
                        }
                    }
                }
            }
            // Same filters and square box as boss2, using boss3_size.
            foreach (UnityEngine.GameObject item in this.all_boss3)
            {
                enemy = item;
                if (!(enemy == null))
                {
                    if (!(enemy.transform.position.z >= this.my_camera.transform.position.z + 450))
                    {
                        if (!(enemy.transform.position.z <= this.my_camera.transform.position.z))
                        {
                            this.pos_enemy = this.my_camera.camera.WorldToViewportPoint(enemy.transform.position);
                            this.point_x = this.pos_enemy.x - this.pos_bullet.x;
                            this.point_y = this.pos_enemy.y - this.pos_bullet.y;
                            if (!(this.pos_enemy.y <= 0) && !(this.pos_enemy.y >= 1) && !(this.point_x <= -this.boss3_size) && !(this.point_x >= this.boss3_size) && !(this.point_y <= -this.boss3_size) && !(this.point_y >= this.boss3_size))
                            {
                                this.curr_boss3_script = ((boss3_script)enemy.GetComponent("boss3_script"));
                                this.curr_boss3_script.hp = (System.Int32)(this.curr_boss3_script.hp - this.damage_var);
                                this.my_gg_script.money = (System.Int32)(this.my_gg_script.money + this.damage_var);
                                UnityEngine.Object.Destroy(this.gameObject);
                                return;
                            }
                        }
                    }
                }
            }
            // Trains use a box that is shorter than it is wide. The y limit is size/1.3, about
            // 0.077 for 0.1 and 0.154 for 0.2 on angled bullets, while x keeps plus or minus 0.1
            // or 0.2.
            foreach (UnityEngine.GameObject item in this.all_train1)
            {
                enemy = item;
                if (!(enemy == null))
                {
                    if (!(enemy.transform.position.z >= this.my_camera.transform.position.z + 450))
                    {
                        if (!(enemy.transform.position.z <= this.my_camera.transform.position.z))
                        {
                            this.pos_enemy = this.my_camera.camera.WorldToViewportPoint(enemy.transform.position);
                            this.point_x = this.pos_enemy.x - this.pos_bullet.x;
                            this.point_y = this.pos_enemy.y - this.pos_bullet.y;
                            if (!(this.pos_enemy.y <= 0) && !(this.pos_enemy.y >= 1) && !(this.point_x <= -this.train1_size) && !(this.point_x >= this.train1_size) && !(this.point_y <= -this.train1_size / 1.3f) && !(this.point_y >= this.train1_size / 1.3f))
                            {
                                this.curr_train1_script = ((train1_script)enemy.GetComponent("train1_script"));
                                this.curr_train1_script.hp = (System.Int32)(this.curr_train1_script.hp - this.damage_var);
                                this.my_gg_script.money = (System.Int32)(this.my_gg_script.money + this.damage_var);
                                UnityEngine.Object.Destroy(this.gameObject);
                                return;
                            }
                        }
                    }
                }
            }
            // Same narrowed vertical limit as train1, using train2_size.
            foreach (UnityEngine.GameObject item in this.all_train2)
            {
                enemy = item;
                if (!(enemy == null))
                {
                    if (!(enemy.transform.position.z >= this.my_camera.transform.position.z + 450))
                    {
                        if (!(enemy.transform.position.z <= this.my_camera.transform.position.z))
                        {
                            this.pos_enemy = this.my_camera.camera.WorldToViewportPoint(enemy.transform.position);
                            this.point_x = this.pos_enemy.x - this.pos_bullet.x;
                            this.point_y = this.pos_enemy.y - this.pos_bullet.y;
                            if (!(this.pos_enemy.y <= 0) && !(this.pos_enemy.y >= 1) && !(this.point_x <= -this.train2_size) && !(this.point_x >= this.train2_size) && !(this.point_y <= -this.train2_size / 1.3f) && !(this.point_y >= this.train2_size / 1.3f))
                            {
                                this.curr_train2_script = ((train2_script)enemy.GetComponent("train2_script"));
                                this.curr_train2_script.hp = (System.Int32)(this.curr_train2_script.hp - this.damage_var);
                                this.my_gg_script.money = (System.Int32)(this.my_gg_script.money + this.damage_var);
                                UnityEngine.Object.Destroy(this.gameObject);
                                return;
                            }
                        }
                    }
                }
            }
            // Same filters and square box as boss2, using booth_size.
            foreach (UnityEngine.GameObject item in this.all_booth)
            {
                enemy = item;
                if (!(enemy == null))
                {
                    if (!(enemy.transform.position.z >= this.my_camera.transform.position.z + 450))
                    {
                        if (!(enemy.transform.position.z <= this.my_camera.transform.position.z))
                        {
                            this.pos_enemy = this.my_camera.camera.WorldToViewportPoint(enemy.transform.position);
                            this.point_x = this.pos_enemy.x - this.pos_bullet.x;
                            this.point_y = this.pos_enemy.y - this.pos_bullet.y;
                            if (!(this.pos_enemy.y <= 0) && !(this.pos_enemy.y >= 1) && !(this.point_x <= -this.booth_size) && !(this.point_x >= this.booth_size) && !(this.point_y <= -this.booth_size) && !(this.point_y >= this.booth_size))
                            {
                                this.curr_booth_script = ((booth_script)enemy.GetComponent("booth_script"));
                                this.curr_booth_script.hp = (System.Int32)(this.curr_booth_script.hp - this.damage_var);
                                this.my_gg_script.money = (System.Int32)(this.my_gg_script.money + this.damage_var);
                                UnityEngine.Object.Destroy(this.gameObject);
                                return;
                            }
                        }
                    }
                }
            }
            // Same filters and square box as boss2, using boss5_core_size.
            foreach (UnityEngine.GameObject item in this.all_boss5_core)
            {
                enemy = item;
                if (!(enemy == null))
                {
                    if (!(enemy.transform.position.z >= this.my_camera.transform.position.z + 450))
                    {
                        if (!(enemy.transform.position.z <= this.my_camera.transform.position.z))
                        {
                            this.pos_enemy = this.my_camera.camera.WorldToViewportPoint(enemy.transform.position);
                            this.point_x = this.pos_enemy.x - this.pos_bullet.x;
                            this.point_y = this.pos_enemy.y - this.pos_bullet.y;
                            if (!(this.pos_enemy.y <= 0) && !(this.pos_enemy.y >= 1) && !(this.point_x <= -this.boss5_core_size) && !(this.point_x >= this.boss5_core_size) && !(this.point_y <= -this.boss5_core_size) && !(this.point_y >= this.boss5_core_size))
                            {
                                this.curr_boss5_core_script = ((boss5_core_script)enemy.GetComponent("boss5_core_script"));
                                this.curr_boss5_core_script.hp = (System.Int32)(this.curr_boss5_core_script.hp - this.damage_var);
                                this.my_gg_script.money = (System.Int32)(this.my_gg_script.money + this.damage_var);
                                UnityEngine.Object.Destroy(this.gameObject);
                                return;
                            }
                        }
                    }
                }
            }
            // Same filters and square box as boss2, using kosmo_size.
            foreach (UnityEngine.GameObject item in this.all_kosmo)
            {
                enemy = item;
                if (!(enemy == null))
                {
                    if (!(enemy.transform.position.z >= this.my_camera.transform.position.z + 450))
                    {
                        if (!(enemy.transform.position.z <= this.my_camera.transform.position.z))
                        {
                            this.pos_enemy = this.my_camera.camera.WorldToViewportPoint(enemy.transform.position);
                            this.point_x = this.pos_enemy.x - this.pos_bullet.x;
                            this.point_y = this.pos_enemy.y - this.pos_bullet.y;
                            if (!(this.pos_enemy.y <= 0) && !(this.pos_enemy.y >= 1) && !(this.point_x <= -this.kosmo_size) && !(this.point_x >= this.kosmo_size) && !(this.point_y <= -this.kosmo_size) && !(this.point_y >= this.kosmo_size))
                            {
                                this.curr_kosmo_script = ((kosmo_script)enemy.GetComponent("kosmo_script"));
                                this.curr_kosmo_script.hp = (System.Int32)(this.curr_kosmo_script.hp - this.damage_var);
                                this.my_gg_script.money = (System.Int32)(this.my_gg_script.money + this.damage_var);
                                UnityEngine.Object.Destroy(this.gameObject);
                                return;
                            }
                        }
                    }
                }
            }
            // boss4 is tested up to 600 units ahead instead of 450. Its projected y may go up to
            // 1.5, so it can be hit while up to half a screen height above the top edge of the
            // view.
            foreach (UnityEngine.GameObject item in this.all_boss4)
            {
                enemy = item;
                if (!(enemy == null))
                {
                    if (!(enemy.transform.position.z >= this.my_camera.transform.position.z + 600))
                    {
                        if (!(enemy.transform.position.z <= this.my_camera.transform.position.z))
                        {
                            this.pos_enemy = this.my_camera.camera.WorldToViewportPoint(enemy.transform.position);
                            this.point_x = this.pos_enemy.x - this.pos_bullet.x;
                            this.point_y = this.pos_enemy.y - this.pos_bullet.y;
                            // Here the component is read before the box test, because its mode
                            // fields decide how tall the box is.
                            this.curr_boss4_script = ((boss4_script)enemy.GetComponent("boss4_script"));
                            // In mode 1 with mode1_z equal to 2, the vertical half-height triples.
                            // With a size of 0.1, the y limit becomes plus or minus 0.3 while x
                            // stays at plus or minus 0.1. For angled bullets the limits are 0.6
                            // and 0.2.
                            if (this.curr_boss4_script.mode == 1 && this.curr_boss4_script.mode1_z == 2) height_factor = 3;
                            else
                                height_factor = 1;
                            if (!(this.pos_enemy.y <= 0) && !(this.pos_enemy.y >= 1.5f) && !(this.point_x <= -this.boss4_size) && !(this.point_x >= this.boss4_size) && !(this.point_y <= -this.boss4_size * height_factor) && !(this.point_y >= this.boss4_size * height_factor))
                            {
                                // Last group in the order, so boss4 is damaged only when no enemy
                                // in any earlier group was inside its box on this test.
                                this.curr_boss4_script.hp = (System.Int32)(this.curr_boss4_script.hp - this.damage_var);
                                this.my_gg_script.money = (System.Int32)(this.my_gg_script.money + this.damage_var);
                                UnityEngine.Object.Destroy(this.gameObject);
                                return;
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Disabling the component stops Unity from calling Update, so the bullet neither moves,
    /// accelerates, counts frames nor tests hits until play re-enables it.
    /// </summary>
    public virtual void pause()
    {
        this.enabled = false;
    }
    /// <summary>
    /// Re-enables per-frame updates. Speed and the frame counter continue from the values they had
    /// when pause was called.
    /// </summary>
    public virtual void play()
    {
        this.enabled = true;
    }
}
