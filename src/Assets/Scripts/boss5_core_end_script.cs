/*
 * Plays the boss's final blast. Each frame it shakes the view through the player script, grows and
 * spins this object and scatters explosions between two marker cubes, then fades the screen to
 * white and swaps in the end prefabs. Start caches the player, the cubes' x bounds and the boss.
 */
using UnityEngine;

[System.Serializable]
public class boss5_core_end_script : MonoBehaviour {
	GameObject my_gg;
	gg_script my_gg_script;
	
	public GameObject exp;
	
	GameObject cube1;
	GameObject cube2;
	
	float start_x;
	float end_x;
	float centr_x;
	
	public Texture2D white;
	
	float alpha;
	
	int start_draw;
	
	GameObject my_boss;
	public GameObject boss_end;
	
	public GameObject end2;
	
	public void Start () 
	{
		my_gg = GameObject.Find("gg");
		my_gg_script = my_gg.GetComponent("gg_script") as gg_script;
		
		cube1 = GameObject.Find("cube1");
		cube2 = GameObject.Find("cube2");
		start_x = cube1.transform.position.x;
		end_x = cube2.transform.position.x;
		centr_x = start_x + (end_x - start_x)/2;
		
		my_boss = GameObject.Find("boss5");
	}
	
	public void Update () 
	{
		// Set every frame, so shaking lasts as long as this object.
		my_gg_script.shake = 10;
		
		if(transform.localScale.x < 800)
		{
			transform.localScale = transform.localScale + new Vector3(1.5f, 1.5f, 1.5f);
			
			// While it grows, about 91% of frames spawn an explosion at a random x between the
			// cubes, at player height, up to 200 units ahead.
			if(Random.value <= 0.91f)
			{
				Vector3 rand_pos;
				rand_pos = new Vector3(start_x + Random.value*(end_x-start_x), my_gg.transform.position.y, transform.position.z + Random.value*200);
				Instantiate(exp, rand_pos, Quaternion.Euler(0,0,0));
			}
		}
		
		// From scale 600 the overlay fades in by 0.01 per frame and is full after 100 frames.
		if(transform.localScale.x >= 600)
		{
			start_draw = 1;
			alpha = alpha + 0.01f;
		}
		
		// At full white it spawns boss_end at the boss and end2, then removes the named clone,
		// this object and the boss.
		if(alpha >= 1)
		{
			Instantiate(boss_end, my_boss.transform.position, my_boss.transform.rotation);
			Instantiate(end2, transform.position, Quaternion.Euler(290, 0, 180));
			
			var prefab_link = GameObject.Find("boss5_core_end3(Clone)");
			Destroy(prefab_link);
			
			Destroy(gameObject);
			Destroy(my_boss);
		}
		
		transform.Rotate(20, 20, 20);
		
		if(my_gg_script.scroll_speed > 0)
		{
			my_gg_script.scroll_speed -= 0.2f;
			if(my_gg_script.scroll_speed < 0)
				my_gg_script.scroll_speed = 0;
		}
	}
	public void pause()
	{
		enabled = false;
	}
	public void play()
	{
		enabled = true;
	}
	
	public void OnGUI()
	{
		if(start_draw == 1)
		{
			GUI.color = new Color(1,1,1, alpha);
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), white);
		}
	}
}
