/*
 * Drives a boss through a repeating three-phase attack cycle, each phase lasting until a shared
 * step counter passes 300. Mode 1 homes to a point between the objects named cube1 and cube2 and
 * fires fans of shells. Mode 2 tracks the gg object's x and fires paired shells from two cannons.
 * Mode 3 charges backward, then sweeps across the field and back. Update also keeps the boss at
 * the gg object's height and flashes its renderers white on damage; at zero hp it spawns end
 * effects and a mission-complete object, then destroys itself, while OnGUI draws a sliding health
 * bar from the same hp.
 */
using UnityEngine;
using System;

[Serializable]
public class boss1_script : MonoBehaviour
{

    public GameObject mission_complete;
    public GameObject end;
    public GameObject exp;
    public float hp = 10;
    private GameObject my_camera;
    private Vector3 pos;
    private int rel = 0;
    private int bullet_rel = 0;
    private GameObject my_gg;
    private gg_script my_gg_script;
    private int flash;
    private int pre_hp;
    private Shader light_shader;
    private Shader norm_shader;
    private Component[] renderers;
    private Renderer curr_rend;
    public GameObject my_vint1;
    public GameObject my_vint2;
    public GameObject cannon1;
    public GameObject cannon2;
    public GameObject shell;
    private GameObject cube1;
    private GameObject cube2;
    private float start_x;
    private float end_x;
    private float step;
    private int mode3_step;
    private int mode = 1;
    private Vector3 centr;
    private float speed = 2;
    private Vector3 angle;
    private int i;
    private GameObject bullet;
    private enemy_bullet1_script bullet_script;
    public GameObject shot_sound;
    public Material white_mat;
    private Material self_mat; 
	
	public Texture2D boss_hp_layer1;
	public Texture2D boss_hp_layer2;
	public Texture2D boss_hp_layer3;
	public Texture2D boss_hp_layer1_2;
	/// <summary>
	/// Bar geometry comes from the screen size: one seventh of the width wide, one third of the
	/// height tall, flush with the right edge, with its top at one sixth of the height.
	/// </summary>
	float boss_hp_width = Screen.width / 7;
	float boss_hp_height = Screen.height / 3;
	float boss_hp_x = Screen.width - Screen.width / 7;
	float boss_hp_y = Screen.height / 3 * 0.5f;	
	private float boss_max_hp = 300;
	/// <summary>
	/// Horizontal offset that starts the bar 30 pixels to the right; OnGUI shrinks it, sliding the
	/// bar into place.
	/// </summary>
	float boss_hp_x_add = 30;
	/// <summary>
	/// Trailing hp value for the bar's damage highlight, starting equal to the maximum of 300.
	/// </summary>
	private float pre_hp2 = 300;

    void Start()
    {
        // Starting at 80 makes the first phase shorter than later ones, which restart from 0.
        step = 80;
        // Overrides any inspector value so the bar ratio against boss_max_hp starts full.
        hp = 300;
        cube1 = GameObject.Find("cube1");
        cube2 = GameObject.Find("cube2");
        // These x positions bound the mode 3 sweeps, which run from start_x - 50 to past end_x +
        // 50 and back, and they give the midpoint used for centr.
        start_x = cube1.transform.position.x;
        end_x = cube2.transform.position.x;
		pre_hp = (int)hp;
        light_shader = Shader.Find("VertexLit");
        norm_shader = Shader.Find("Specular");
        renderers = gameObject.GetComponentsInChildren(typeof(Renderer));
        // Only the first renderer's material is kept, and the flash restore assigns it to every
        // renderer.
        self_mat = renderers[0].renderer.material;
        my_camera = GameObject.Find("camera");
        my_gg = GameObject.Find("gg");
        my_gg_script = (gg_script)my_gg.GetComponent("gg_script");
        // Hover point: midway between the cubes in x, at the gg object's y, and 300 units ahead of
        // the camera in z.
        centr = new Vector3(start_x + (end_x - start_x) / 2, my_gg.transform.position.y, my_camera.transform.position.z + 300);
    }

	void Update()
    {
		// Eases the gg script's scroll_speed down by 0.1 per frame, clamped at 0.
		if (my_gg_script.scroll_speed > 0) {
	        my_gg_script.scroll_speed -= 0.1f;
            if (my_gg_script.scroll_speed < 0)
                my_gg_script.scroll_speed = 0;
	    }

        step++;

        // Below 100 the counter gains 1.8 per frame, so a phase starting at 0 reaches 100 in about
        // 56 frames and needs about 200 more to pass 300.
        if (step < 100)
            step = step + 0.8f;

        bullet_rel++;

        // On a phase change, counters and speed reset so the next mode starts from its first step,
        // and mode cycles 1, 2, 3, 1.
        if (step > 300) {
            bullet_rel = 0;
            step = 0;
            speed = 2;
            mode3_step = 0;
            mode++;
            if (mode == 4) {
                mode = 1;
            } 
        }

        if (mode == 1) {
            // Eases any roll or yaw left from mode 2 or 3 back to identity, turning 10 percent of
            // the remaining angle each frame.
            transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(0, 0, 0), 0.1f);

            // Beyond 30 units the boss moves speed / 2 per frame toward centr, which is 1 unit at
            // speed 2. Atan2 of the local-space offset gives the heading, and Sin and Cos split
            // the step into x and z.
            if (Vector3.Distance(transform.position, centr) > 30) {
                centr = new Vector3(start_x + (end_x - start_x) / 2, my_gg.transform.position.y, my_camera.transform.position.z + 300);
                angle = transform.InverseTransformPoint(centr);
                transform.position = new Vector3(
                    transform.position.x + speed / 2 * Mathf.Sin(Mathf.Atan2(angle.x, angle.z)),
                    transform.position.y,
                    transform.position.z + speed / 2 * Mathf.Cos(Mathf.Atan2(angle.x, angle.z)));
            } else {
                // Within range it fires every 21 frames: eight shells yawed 20 degrees apart,
                // starting at -80 + rand. With rand in [0, 20), the fan spans -80 to +60 degrees,
                // shifted by up to 20.
                if (bullet_rel > 20) {
                    bullet_rel = 0;
                    float rand = UnityEngine.Random.value * 20;
                    if (my_gg_script.sound_enabled == 1) {
                        // Two sound objects are spawned per volley, and each is removed after one
                        // second.
                        Destroy(Instantiate(shot_sound, transform.position, transform.rotation), 1);
                        Destroy(Instantiate(shot_sound, transform.position, transform.rotation), 1);
                    }
                    for (i = 0; i < 8; i++)
                        ((GameObject)Instantiate(shell, transform.position, transform.rotation)).transform.Rotate(0, -80 + rand + 20 * i, 0);
                }
            }
        }

        if (mode == 2) {
            /* FOLLOWGG */
            if (transform.position.z < my_camera.transform.position.z + 300) {
                // Closes 1/30 of the z gap to camera z + 300 each frame, so the motion slows as it
                // nears; this only moves the boss forward, never back.
                transform.position = new Vector3(
                    transform.position.x,
                    transform.position.y,
                    transform.position.z + Vector2.Distance(new Vector2(0, transform.position.z), new Vector2(0, my_camera.transform.position.z + 300)) / 30);
            }
            //RIGHT
            if (transform.position.x < my_gg.transform.position.x) {
                // Uses the same 1/30 easing in x toward the gg object, and the check below clamps
                // any overshoot.
                transform.position = new Vector3(
                    transform.position.x + Vector2.Distance(new Vector2(transform.position.x, 0), new Vector2(my_gg.transform.position.x, 0)) / 30,
                    transform.position.y,
                    transform.position.z);
                if (transform.position.x > my_gg.transform.position.x) {
                    transform.position = new Vector3(
                        my_gg.transform.position.x,
                        transform.position.y,
                        transform.position.z);
                }
                // Roll is the remaining x gap divided by 3, in degrees. For example, a 60-unit gap
                // moves 2 units, leaving 58 and a roll of about 19.3, with the sign set by the
                // side.
                transform.rotation = Quaternion.Euler(0, 0, -Vector2.Distance(new Vector2(transform.position.x, 0), new Vector2(my_gg.transform.position.x, 0)) / 3);
            }
            if (transform.position.x > my_gg.transform.position.x) {
                transform.position = new Vector3(
                    transform.position.x - Vector2.Distance(new Vector2(transform.position.x, 0), new Vector2(my_gg.transform.position.x, 0)) / 30,
                    transform.position.y,
                    transform.position.z);
                if (transform.position.x < my_gg.transform.position.x) {
                    transform.position = new Vector3(
                        my_gg.transform.position.x,
                        transform.position.y,
                        transform.position.z);
                }
                transform.rotation = Quaternion.Euler(0, 0, Vector2.Distance(new Vector2(transform.position.x, 0), new Vector2(my_gg.transform.position.x, 0)) / 3);
            }
            // Fires three paired volleys from cannon1 and cannon2 at bullet_rel 30, 40 and 50,
            // then restarts the counter, giving a 50-frame cycle. These shells get speed 10 and
            // double scale.
            if (bullet_rel == 30 || bullet_rel == 40 || bullet_rel == 50) {
                if (my_gg_script.sound_enabled == 1) Destroy(Instantiate(shot_sound, transform.position, transform.rotation), 1);
                bullet = (GameObject)Instantiate(shell, cannon1.transform.position, transform.rotation);
                bullet_script = bullet.GetComponent("enemy_bullet1_script") as enemy_bullet1_script;
                bullet_script.speed = 10;
                bullet.transform.localScale = new Vector3(2, 2, 2);
                bullet = (GameObject)Instantiate(shell, cannon2.transform.position, transform.rotation);
                bullet_script = bullet.GetComponent("enemy_bullet1_script") as enemy_bullet1_script;
                bullet_script.speed = 10;
                bullet.transform.localScale = new Vector3(2, 2, 2);
                if (bullet_rel == 50) bullet_rel = 0;
            }
        }

        if (mode == 3) {
            if (mode3_step == 0) {
                // Accelerates backward, from speed 2 plus 0.1 per frame, until the boss is 300
                // units behind the camera.
                if (transform.position.z > my_camera.transform.position.z - 300) {
                    speed += 0.1f;
                    transform.position = new Vector3(
                        transform.position.x,
                        transform.position.y,
                        transform.position.z - speed);
                    transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(0, 0, 0), 0.1f);
                } else {
                    mode3_step = 1;
                    speed = 2;
                }
            }

            // One-frame setup steps 1 and 3 snap the yaw and align z with the gg object; step 1
            // also places the boss 50 units left of start_x.
            if (mode3_step == 1) {
                //INIT_STEP
                transform.rotation = Quaternion.Euler(0, -90, 0);
                transform.position = new Vector3(
                    transform.position.x,
                    transform.position.y,
                    my_gg.transform.position.z);
                transform.position = new Vector3(
                    start_x - 50,
                    transform.position.y,
                    transform.position.z);
                mode3_step = 2;
            }

            // Accelerating sweep in +x, starting at 2 and gaining 0.1 per frame, until 50 units
            // past end_x.
            if (mode3_step == 2) {
                speed += 0.1f;
                transform.position = new Vector3(
                    transform.position.x + speed,
                    transform.position.y,
                    transform.position.z);
                if (transform.position.x > end_x + 50) {
                    speed = 2;
                    mode3_step = 3;
                }
            }

            if (mode3_step == 3) {
                //INIT_STEP
                transform.rotation = Quaternion.Euler(0, 90, 0);
                transform.position = new Vector3(
                    transform.position.x,
                    transform.position.y,
                    my_gg.transform.position.z);
                mode3_step = 4;
            }

            // Return sweep in -x. On passing start_x - 50, the boss is placed 150 units beyond
            // centr in z and faces forward, so mode 1 can fly it back in. mode3_step 5 has no
            // branch, so the boss waits there until the phase ends.
            if (mode3_step == 4) {
                speed += 0.1f;
                transform.position = new Vector3(
                    transform.position.x - speed,
                    transform.position.y,
                    transform.position.z);
                if (transform.position.x < start_x - 50) {
                    speed = 2;
                    transform.position = centr;
                    transform.position = new Vector3(
                        transform.position.x,
                        transform.position.y,
                        transform.position.z + 150);
                    transform.rotation = Quaternion.Euler(0, 0, 0);
                    mode3_step = 5;
                }
            }
        }

        // Spins the two attached parts every frame, in all modes.
        my_vint1.transform.Rotate(0, 0, 30);
        my_vint2.transform.Rotate(20, 0, 0);
        // Locks the boss to the gg object's height after all movement for the frame.
        transform.position = new Vector3(transform.position.x, my_gg.transform.position.y, transform.position.z);
        // Death sets the gg script's boss_time to 2, spawns the end object and an explosion 20
        // units up, and creates the mission-complete object with curr_level 2. Destroy takes
        // effect after this frame, and the hp > 0 branch below is skipped.
        if (hp <= 0) {
            my_gg_script.boss_time = 2;
            Instantiate(end, transform.position, transform.rotation);
            Instantiate(exp, new Vector3(transform.position.x, transform.position.y + 20, transform.position.z), transform.rotation);
            GameObject my_mission_complete = (GameObject)Instantiate(mission_complete, transform.position, transform.rotation);
            mission_complete_script my_mission_complete_script = my_mission_complete.GetComponent("mission_complete_script") as mission_complete_script;
            my_mission_complete_script.curr_level = 2;
            MonoBehaviour.print("END");
            Destroy(gameObject);
        }
        if (hp > 0) {
            // pre_hp holds the last seen hp as an int. Any change arms one frame of white
            // material, and the next frame restores self_mat.
            if (pre_hp != hp) {
                pre_hp = (int)hp;
                flash = 1;
            }
            if (flash > 0) {
                flash--;
                foreach (Renderer rend in renderers) rend.renderer.material = white_mat;
            } else {
                foreach (Renderer rend in renderers) rend.renderer.material = self_mat;
            }
        }
    }

    public void OnGUI() {
		// OnGUI can run several times per frame, once per GUI event, so the slide and trailing
		// rates apply per call, not per frame.
		if (boss_hp_x_add > 0) boss_hp_x_add -= 0.3f;
		
		// While pre_hp2 is above hp, it drops 2 per call and snaps to hp, and the alternate
		// background layer1_2 shows the recent damage.
		if (pre_hp2 > hp) {
			pre_hp2-=2;
			if (pre_hp2 < hp) pre_hp2 = hp;
		    GUI.DrawTexture (new Rect (boss_hp_x + boss_hp_x_add, boss_hp_y , boss_hp_width, boss_hp_height), boss_hp_layer1_2);
		} else {
		    GUI.DrawTexture (new Rect (boss_hp_x + boss_hp_x_add, boss_hp_y , boss_hp_width, boss_hp_height), boss_hp_layer1);
		}
	    float tmp;
	    tmp = boss_hp_height * 0.87f;
	    // Layer2 covers the lost share of 87 percent of the bar height and is drawn slightly
	    // lower. For example, at hp 150 of 300 its height is half of 0.87 times boss_hp_height,
	    // and at full hp it is zero.
	    GUI.DrawTexture (new Rect (boss_hp_x + boss_hp_x_add, boss_hp_y * 1.04f, boss_hp_width, tmp - tmp * ( hp / boss_max_hp)), boss_hp_layer2);
	    // Drawn last so layer3 sits on top of the fill.
	    GUI.DrawTexture (new Rect (boss_hp_x + boss_hp_x_add, boss_hp_y, boss_hp_width , boss_hp_height), boss_hp_layer3);
    }
	
	/// <summary>
	/// Disabling the component stops Unity from calling Update and OnGUI, which freezes the boss
	/// and hides the bar until play re-enables it.
	/// </summary>
	public void pause() {
        enabled = false;
    }

    public void play() {
        enabled = true;
    }
}
