/*
 * Runs a frame-counted enemy wave schedule for one level. Each Update advances step by one, and a
 * chain of step windows instantiates the assigned prefabs (mig29, f111, f16, ling, zeppeline,
 * bronco and finally boss). Spawn positions come from the lateral bounds read off cube1 and cube2,
 * the y of the object gg, and a fixed distance ahead of the camera along z. Start must run before
 * Update so that start_x, end_x and centr_x are filled, while gg is looked up lazily on the first
 * Update. Two shared counters in rel pace the repeated spawns, a death reported by gg_script
 * restarts the schedule, and pause and play freeze and resume it.
 */
using UnityEngine;

[System.Serializable]
public class enemy_controller2_script : MonoBehaviour {
  public GameObject boss;
  public GameObject bonus_gun;
  public GameObject zeppeline;
  public GameObject ling;
  public GameObject f16;
  public GameObject mig29;
  public GameObject bronco;
  public GameObject stealth;
  public GameObject f111;
  public GameObject mig29_2;
  f16_script my_f16_script;
  GameObject    my_f16;
  /// <summary>
  /// Frame counter that drives the whole schedule; every window below is keyed to its value, so
  /// wave timing is measured in rendered frames, not seconds.
  /// </summary>
  public int    step;
  GameObject cube1;
  GameObject cube2;
  GameObject my_gg;
  gg_script my_gg_script;
  float start_x;
  float end_x;
  /// <summary>
  /// Reused scratch vector: each spawn overwrites x, y and z before use, so no value carries over
  /// between spawns.
  /// </summary>
  Vector3       enemy_position;
  GameObject    my_camera;
  /// <summary>
  /// rel[0] and rel[1] are pacing counters shared by every window; they are not cleared when a
  /// window starts or when the schedule restarts, so a window's first spawn depends on what the
  /// previous window left behind.
  /// </summary>
  int[]         rel = new int[10];
  GameObject my_ling;
  ling_script my_ling_script;
  GameObject    my_mig29_2;
  mig29_2_script my_mig29_2_script;
  GameObject    my_mig29;
  mig29_script my_mig29_script;
  int           l; 
  /// <summary>
  /// Midpoint between start_x and end_x, the anchor for centred spawns.
  /// </summary>
  float         centr_x;
  int           one_complete;
  /// <summary>
  /// Zero until the first Update has cached gg and its gg_script.
  /// </summary>
  int           one_gg_load;

  /// <summary>
  /// Reads the lateral spawn bounds from the x positions of the scene objects cube1 and cube2 and
  /// caches the camera found by name; all three must exist or the position reads fail.
  /// </summary>
  public virtual void Start () {
    step = 0;
    cube1 = GameObject.Find("cube1");
    cube2 = GameObject.Find("cube2");
    my_camera = GameObject.Find("camera");
    start_x = cube1.transform.position.x;
    end_x = cube2.transform.position.x;
    // Example: start_x = -100 and end_x = 100 give -100 + 200 / 2 = 0.
    centr_x = start_x + (end_x - start_x) / 2;
  }

  /// <summary>
  /// One schedule tick: the death check runs first, then step is advanced, then every window tests
  /// the new step independently, so windows whose ranges overlap both act on the same frame.
  /// </summary>
  public virtual void Update () {
    // gg is looked up here rather than in Start, so it only has to exist by the first Update.
    if(one_gg_load == 0) {
      one_gg_load = 1;
      my_gg = GameObject.Find("gg");
      my_gg_script = my_gg.GetComponent("gg_script") as gg_script;
    }

    // While dead stays 1, step is pinned to 1 each frame after the increment, so the schedule
    // replays from its start once dead clears; the step > 5 gate below then keeps anything from
    // spawning for the first five frames.
    if(my_gg_script.dead == 1) step = 0;   // если разбились начать сначала
    step = step + 1;

    // Opening window: a centred mig29 every 201 frames (the counter must exceed 200, then resets
    // to 0) and an f111 pair every 101 frames.
    if(step > 5 && step < 500) {
      rel[0] = rel[0] + 1;
      if(rel[0] > 200) {
        rel[0] = 0;
        enemy_position.x = centr_x;
        enemy_position.y = my_gg.transform.position.y;
        enemy_position.z = my_camera.transform.position.z + 400;
        my_mig29 = Instantiate(mig29, enemy_position, Quaternion.identity) as GameObject;
        my_mig29_script = my_mig29.GetComponent("mig29_script") as mig29_script;
        my_mig29_script.hp = 7;
        my_mig29_script.speed = 0.5f;
        my_mig29_script.length = 100;
        my_mig29_script.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
      }
      rel[1] = rel[1] + 1;
      if(rel[1] > 100) {
        rel[1] = 0;
        // The f111 pair is placed 50 units either side of the camera's x, not relative to the cube
        // bounds.
        Instantiate(f111, new Vector3(my_camera.transform.position.x - 50, my_gg.transform.position.y, my_camera.transform.position.z + 400), transform.rotation);
        Instantiate(f111, new Vector3(my_camera.transform.position.x + 50, my_gg.transform.position.y, my_camera.transform.position.z + 400), transform.rotation);
      }
    }

    // A ling pair enters from both edges; turn 1 goes to the one at start_x and turn 2 to the one
    // at end_x, and the same pattern repeats at steps 680, 2300 and 3000.
    if(step == 400) {
      enemy_position.x = start_x;
      enemy_position.y = my_gg.transform.position.y;
      enemy_position.z = my_camera.transform.position.z + 400;
      my_ling = Instantiate(ling, enemy_position, Quaternion.identity) as GameObject;
      my_ling_script = my_ling.GetComponent("ling_script") as ling_script;
      my_ling_script.turn = 1;
      enemy_position.x = end_x;
      enemy_position.y = my_gg.transform.position.y;
      enemy_position.z = my_camera.transform.position.z + 400;
      my_ling = Instantiate(ling, enemy_position, Quaternion.identity) as GameObject;
      my_ling_script = my_ling.GetComponent("ling_script") as ling_script;
      my_ling_script.turn = 2;
    }

    // rel[1] still holds its count from the opening window, so if it is above 10 at step 501 an
    // f16 spawns on the first frame here; after that one spawns every 11 frames from end_x at
    // angle 45.
    if(step > 500 && step < 550) {
      rel[1] = rel[1] + 1;
      if(rel[1] > 10) {
        rel[1] = 0;
        my_f16_script = (Instantiate(f16, new Vector3(end_x, my_gg.transform.position.y, my_camera.transform.position.z + 450), transform.rotation) as GameObject).GetComponent("f16_script") as f16_script;
        my_f16_script.speed = 3;
        my_f16_script.angle = 45;
        my_f16_script.hp = 1;
        my_f16_script.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
      }
    }

    // The bounds are strict, so step 550 falls in neither this window nor the previous one and
    // spawns nothing; the same gap occurs at 500 and at each boundary of the 1350 to 1550
    // sequence.
    if(step > 550 && step < 600) {
      rel[1] = rel[1] + 1;
      if(rel[1] > 10) {
        rel[1] = 0;
        my_f16_script = (Instantiate(f16, new Vector3(start_x, my_gg.transform.position.y, my_camera.transform.position.z + 400), transform.rotation) as GameObject).GetComponent("f16_script") as f16_script;
        my_f16_script.speed = 3;
        my_f16_script.angle = -45;
        my_f16_script.hp = 1;
        my_f16_script.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
      }
    }

    if(step == 680) {
      enemy_position.x = start_x;
      enemy_position.y = my_gg.transform.position.y;
      enemy_position.z = my_camera.transform.position.z + 400;
      my_ling = Instantiate(ling, enemy_position, Quaternion.identity) as GameObject;
      my_ling_script = my_ling.GetComponent("ling_script") as ling_script;
      my_ling_script.turn = 1;
      enemy_position.x = end_x;
      enemy_position.y = my_gg.transform.position.y;
      enemy_position.z = my_camera.transform.position.z + 400;
      my_ling = Instantiate(ling, enemy_position, Quaternion.identity) as GameObject;
      my_ling_script = my_ling.GetComponent("ling_script") as ling_script;
      my_ling_script.turn = 2;
    }

    // Two independent streams: an f111 quartet inset 100 and 200 units from each edge every 101
    // frames, and a single f16 every 31 frames from a random side.
    if(step > 900 && step < 1100) {
      rel[1] = rel[1] + 1;
      if(rel[1] > 100) {
        rel[1] = 0;
        Instantiate(f111, new Vector3(start_x + 100, my_gg.transform.position.y, my_camera.transform.position.z + 400), transform.rotation);
        Instantiate(f111, new Vector3(start_x + 200, my_gg.transform.position.y, my_camera.transform.position.z + 400), transform.rotation);
        Instantiate(f111, new Vector3(end_x - 100, my_gg.transform.position.y, my_camera.transform.position.z + 400), transform.rotation);
        Instantiate(f111, new Vector3(end_x - 200, my_gg.transform.position.y, my_camera.transform.position.z + 400), transform.rotation);
      }

      rel[0] = rel[0] + 1;
      if(rel[0] > 30) {
        rel[0] = 0;
        // Random.value above 0.5 picks the end_x side with a positive angle; otherwise the start_x
        // side with the negated angle.
        if(!(Random.value <= 0.5f)) {
          my_f16_script = (Instantiate(f16, new Vector3(end_x, my_gg.transform.position.y, my_camera.transform.position.z + 450), transform.rotation) as GameObject).GetComponent("f16_script") as f16_script;
          my_f16_script.speed = 3;
          // Angle is 30 plus the ceiling of a random 0 to 20, so it lies in 30 to 50; for example
          // Random.value 0.37 gives 7.4, ceiling 8, angle 38.
          my_f16_script.angle = (int)(30 + Mathf.Ceil(Random.value * 20));
          my_f16_script.hp = 1;
          my_f16_script.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
        } else {
          my_f16_script = (Instantiate(f16, new Vector3(start_x, my_gg.transform.position.y, my_camera.transform.position.z + 450), transform.rotation) as GameObject).GetComponent("f16_script") as f16_script;
          my_f16_script.speed = 3;
          my_f16_script.angle = (int)(-(30 + Mathf.Ceil(Random.value * 20)));
          my_f16_script.hp = 1;
          my_f16_script.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
        }
      }
    }

    // Sweeping fan: rel[0] is reset at step 1201 and then counts frames into the window, so the
    // launch angles of the mirrored f16 pair change over time.
    if(step > 1200 && step < 1300) {
      if(step == 1201) rel[0] = 0;
      rel[0] = rel[0] + 1;
      rel[1] = rel[1] + 1;
      if(rel[1] > 10) {
        rel[1] = 0;
        my_f16_script = (Instantiate(f16, new Vector3(start_x, my_gg.transform.position.y, my_camera.transform.position.z + 400), transform.rotation) as GameObject).GetComponent("f16_script") as f16_script;
        my_f16_script.speed = 3;
        // Example: a pair spawned when rel[0] is 11 flies at -68 from start_x and 68 from end_x;
        // by rel[0] = 99 the angles have passed through 0 and reached 108 and -108.
        my_f16_script.angle = -90 + rel[0] * 2;
        my_f16_script.hp = 1;
        my_f16_script.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
        
        my_f16_script = (Instantiate(f16, new Vector3(end_x, my_gg.transform.position.y, my_camera.transform.position.z + 400), transform.rotation) as GameObject).GetComponent("f16_script") as f16_script;
        my_f16_script.speed = 3;
        my_f16_script.angle = 90 - rel[0] * 2;
        my_f16_script.hp = 1;
        my_f16_script.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
      }
    }

    // Four 50-step windows alternate the f16 stream between the end_x side at 45 and the start_x
    // side at -45, each spawning every 11 frames.
    if(step > 1350 && step < 1400) {
      rel[1] = rel[1] + 1;
      if(rel[1] > 10) {
        rel[1] = 0;
        my_f16_script = (Instantiate(f16, new Vector3(end_x, my_gg.transform.position.y, my_camera.transform.position.z + 450), transform.rotation) as GameObject).GetComponent("f16_script") as f16_script;
        my_f16_script.speed = 3;
        my_f16_script.angle = 45;
        my_f16_script.hp = 1;
        my_f16_script.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
      }
    }

    if(step > 1400 && step < 1450) {
      rel[1] = rel[1] + 1;
      if(rel[1] > 10) {
        rel[1] = 0;
        my_f16_script = (Instantiate(f16, new Vector3(start_x, my_gg.transform.position.y, my_camera.transform.position.z + 400), transform.rotation) as GameObject).GetComponent("f16_script") as f16_script;
        my_f16_script.speed = 3;
        my_f16_script.angle = -45;
        my_f16_script.hp = 1;
        my_f16_script.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
      }
    }

    if(step > 1450 && step < 1500) {
      rel[1] = rel[1] + 1;
      if(rel[1] > 10) {
        rel[1] = 0;
        my_f16_script = (Instantiate(f16, new Vector3(end_x, my_gg.transform.position.y, my_camera.transform.position.z + 450), transform.rotation) as GameObject).GetComponent("f16_script") as f16_script;
        my_f16_script.speed = 3;
        my_f16_script.angle = 45;
        my_f16_script.hp = 1;
        my_f16_script.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
      }
    }

    if(step > 1500 && step < 1550) {
      rel[1] = rel[1] + 1;
      if(rel[1] > 10) {
        rel[1] = 0;
        my_f16_script = (Instantiate(f16, new Vector3(start_x, my_gg.transform.position.y, my_camera.transform.position.z + 400), transform.rotation) as GameObject).GetComponent("f16_script") as f16_script;
        my_f16_script.speed = 3;
        my_f16_script.angle = -45;
        my_f16_script.hp = 1;
        my_f16_script.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
      }
    }

    // A mig29 trio every 201 frames: the centre one at speed 0.7 and length 100, and the two
    // flankers 50 units either side slower at 0.4 with length 130, all with hp 10.
    if(step > 1600 && step < 2000) {
      rel[0] = rel[0] + 1;
      if(rel[0] > 200) {
        rel[0] = 0;
        enemy_position.x = centr_x;
        enemy_position.y = my_gg.transform.position.y;
        enemy_position.z = my_camera.transform.position.z + 400;
        my_mig29 = Instantiate(mig29, enemy_position, Quaternion.identity) as GameObject;
        my_mig29_script = my_mig29.GetComponent("mig29_script") as mig29_script;
        my_mig29_script.hp = 10;
        my_mig29_script.speed = 0.7f;
        my_mig29_script.length = 100;
        my_mig29_script.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);

        enemy_position.x = centr_x - 50;
        enemy_position.y = my_gg.transform.position.y;
        enemy_position.z = my_camera.transform.position.z + 400;
        my_mig29 = Instantiate(mig29, enemy_position, Quaternion.identity) as GameObject;
        my_mig29_script = my_mig29.GetComponent("mig29_script") as mig29_script;
        my_mig29_script.hp = 10;
        my_mig29_script.speed = 0.4f;
        my_mig29_script.length = 130;
        my_mig29_script.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);

        enemy_position.x = centr_x + 50;
        enemy_position.y = my_gg.transform.position.y;
        enemy_position.z = my_camera.transform.position.z + 400;
        my_mig29 = Instantiate(mig29, enemy_position, Quaternion.identity) as GameObject;
        my_mig29_script = my_mig29.GetComponent("mig29_script") as mig29_script;
        my_mig29_script.hp = 10;
        my_mig29_script.speed = 0.4f;
        my_mig29_script.length = 130;
        my_mig29_script.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
      }
    }

    // Zeppeline
    if(step == 2100)
      Instantiate(zeppeline, new Vector3(centr_x, my_gg.transform.position.y, my_camera.transform.position.z + 400), transform.rotation);

    if(step == 2300) {
      enemy_position.x = start_x;
      enemy_position.y = my_gg.transform.position.y;
      enemy_position.z = my_camera.transform.position.z + 400;
      my_ling = Instantiate(ling, enemy_position, Quaternion.identity) as GameObject;
      my_ling_script = my_ling.GetComponent("ling_script") as ling_script;
      my_ling_script.turn = 1;
      enemy_position.x = end_x;
      enemy_position.y = my_gg.transform.position.y;
      enemy_position.z = my_camera.transform.position.z + 400;
      my_ling = Instantiate(ling, enemy_position, Quaternion.identity) as GameObject;
      my_ling_script = my_ling.GetComponent("ling_script") as ling_script;
      my_ling_script.turn = 2;
    }

    // Летающие танки, они летят по одному
    if(step > 2250 && step < 2500) {
      // Shares rel[0] with the 1600 to 2000 window, so the first single heavy mig29 (hp 30, scale
      // 2, length 50) arrives after whatever count was left there.
      rel[0] = rel[0] + 1;
      if(rel[0] > 200) {
        rel[0] = 0;
        enemy_position.x = centr_x;
        enemy_position.y = my_gg.transform.position.y;
        enemy_position.z = my_camera.transform.position.z + 400;
        my_mig29 = Instantiate(mig29, enemy_position, Quaternion.identity) as GameObject;
        my_mig29_script = my_mig29.GetComponent("mig29_script") as mig29_script;
        my_mig29_script.hp = 30;
        my_mig29_script.speed = 0.4f;
        my_mig29_script.length = 50;
        my_mig29_script.transform.localScale = new Vector3(2, 2, 2);
      }
    }

    // A mirrored f16 pair every 31 frames, launched at -90 from start_x and 90 from end_x.
    if(step > 2400 && step < 2750) {
      rel[1] = rel[1] + 1;
      if(rel[1] > 30) {
        rel[1] = 0;
        my_f16_script = (Instantiate(f16, new Vector3(start_x, my_gg.transform.position.y, my_camera.transform.position.z + 400), transform.rotation) as GameObject).GetComponent("f16_script") as f16_script;
        my_f16_script.speed = 3;
        my_f16_script.angle = -90;
        my_f16_script.hp = 1;
        my_f16_script.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
        
        my_f16_script = (Instantiate(f16, new Vector3(end_x, my_gg.transform.position.y, my_camera.transform.position.z + 400), transform.rotation) as GameObject).GetComponent("f16_script") as f16_script;
        my_f16_script.speed = 3;
        my_f16_script.angle = 90;
        my_f16_script.hp = 1;
        my_f16_script.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
      }
    }
    // Three consecutive 50-step windows send single f111s every 21 frames down the centre, then 50
    // left, then 50 right of centre.
    if(step > 2600 && step < 2650) {
      rel[0] = rel[0] + 1;
      if(rel[0] > 20) {
        rel[0] = 0;
        Instantiate(f111, new Vector3(centr_x, my_gg.transform.position.y, my_camera.transform.position.z + 400), transform.rotation);
      }
    }
    if(step > 2650 && step < 2700) {
      rel[0] = rel[0] + 1;
      if(rel[0] > 20) {
        rel[0] = 0;
        Instantiate(f111, new Vector3(centr_x - 50, my_gg.transform.position.y, my_camera.transform.position.z + 400), transform.rotation);
      }
    }

    if(step > 2700 && step < 2750) {
      rel[0] = rel[0] + 1;
      if(rel[0] > 20) {
        rel[0] = 0;
        Instantiate(f111, new Vector3(centr_x + 50, my_gg.transform.position.y, my_camera.transform.position.z + 400), transform.rotation);
      }
    }

    if(step == 3000) {
      enemy_position.x = start_x;
      enemy_position.y = my_gg.transform.position.y;
      enemy_position.z = my_camera.transform.position.z + 400;
      my_ling = Instantiate(ling, enemy_position, Quaternion.identity) as GameObject;
      my_ling_script = my_ling.GetComponent("ling_script") as ling_script;
      my_ling_script.turn = 1;
      enemy_position.x = end_x;
      enemy_position.y = my_gg.transform.position.y;
      enemy_position.z = my_camera.transform.position.z + 400;
      my_ling = Instantiate(ling, enemy_position, Quaternion.identity) as GameObject;
      my_ling_script = my_ling.GetComponent("ling_script") as ling_script;
      my_ling_script.turn = 2;
    }

    // After the step-3000 pair, a single ling every 71 frames from a random side, with the same
    // side-to-turn pairing as the fixed pairs.
    if(step > 3000 && step < 3500) {
      rel[0] = rel[0] + 1;
      if(rel[0] > 70) {
        rel[0] = 0;
        if(!(Random.value <= 0.5f)) {
          enemy_position.x = start_x;
          enemy_position.y = my_gg.transform.position.y;
          enemy_position.z = my_camera.transform.position.z + 400;
          my_ling = Instantiate(ling, enemy_position, Quaternion.identity) as GameObject;
          my_ling_script = my_ling.GetComponent("ling_script") as ling_script;
          my_ling_script.turn = 1;
        } else {
          enemy_position.x = end_x;
          enemy_position.y = my_gg.transform.position.y;
          enemy_position.z = my_camera.transform.position.z + 400;
          my_ling = Instantiate(ling, enemy_position, Quaternion.identity) as GameObject;
          my_ling_script = my_ling.GetComponent("ling_script") as ling_script;
          my_ling_script.turn = 2;
        }
      }
    }

    // BUNCO + small tank
    if(step > 3500 && step < 4000) {
      rel[0] = rel[0] + 1;
      if(rel[0] > 200) {
        rel[0] = 0;
        // Random x kept 50 units inside each bound; example with start_x -100 and end_x 100: 50 -
        // 100 + 100 * Random.value, so Random.value 0.25 gives -25, and the full range is -50 to
        // 50.
        enemy_position.x = 50 + start_x + (end_x - start_x - 100) * Random.value;
        enemy_position.y = my_gg.transform.position.y;
        enemy_position.z = my_camera.transform.position.z + 400;
        Instantiate(bronco, enemy_position, Quaternion.identity);
      }

      // Runs alongside the bronco stream on its own counter: a mig29 pair 50 units either side of
      // centre every 151 frames.
      rel[1] = rel[1] + 1;
      if(rel[1] > 150) {
        rel[1] = 0;
        enemy_position.x = centr_x - 50;
        enemy_position.y = my_gg.transform.position.y;
        enemy_position.z = my_camera.transform.position.z + 400;
        my_mig29 = Instantiate(mig29, enemy_position, Quaternion.identity) as GameObject;
        my_mig29_script = my_mig29.GetComponent("mig29_script") as mig29_script;
        my_mig29_script.hp = 10;
        my_mig29_script.speed = 0.7f;
        my_mig29_script.length = 100;
        my_mig29_script.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);

        enemy_position.x = centr_x + 50;
        enemy_position.y = my_gg.transform.position.y;
        enemy_position.z = my_camera.transform.position.z + 400;
        my_mig29 = Instantiate(mig29, enemy_position, Quaternion.identity) as GameObject;
        my_mig29_script = my_mig29.GetComponent("mig29_script") as mig29_script;
        my_mig29_script.hp = 10;
        my_mig29_script.speed = 0.7f;
        my_mig29_script.length = 100;
        my_mig29_script.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);                        
      }
    }

    // Sets boss_time on gg_script 50 frames before the boss appears; nothing here sets it back,
    // even when a death restarts the schedule.
    if(step == 4150) my_gg_script.boss_time = 1;
    // The last scheduled event; past step 4200 step keeps growing but no window matches, so
    // nothing further spawns unless a death resets it.
    if(step == 4200) {
      enemy_position.x = centr_x;
      enemy_position.y = my_gg.transform.position.y;
      enemy_position.z = my_camera.transform.position.z + 400;
      Instantiate(boss, enemy_position, transform.rotation);
    }
  }

  /// <summary>
  /// Disabling the component stops Unity from calling Update, so step and the rel counters freeze
  /// where they are.
  /// </summary>
  public virtual void pause () {
    enabled = false;
  }

  /// <summary>
  /// Re-enabling resumes the schedule from the frozen step without resetting any counter.
  /// </summary>
  public virtual void play () {
    enabled = true;
  }

}
