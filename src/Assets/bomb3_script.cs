/// <summary>
/// Keeps the hero object named "gg" at the health it had on spawn, follows it with four spinning
/// parts, then shrinks and destroys itself. Start finds the hero, plays the sound if enabled and
/// stores the current hp in freeze_hp; Update writes that value back every frame. OnDestroy sets
/// freeze_hp to 0. pause and play toggle enabled, which stops or resumes Update and with it the
/// countdown.
/// </summary>
[System.Serializable]
public class bomb3_script : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject part1 = null;
	public UnityEngine.GameObject part2 = null;
	public UnityEngine.GameObject part3 = null;
	public UnityEngine.GameObject part4 = null;
	
	private UnityEngine.GameObject my_gg = null;
	private gg_script my_gg_script = null;
	
	private float scale = 1f;
	/// <summary>
	/// Counts Update frames, so time is measured in frames.
	/// </summary>
	private int del_rel = 0;
	
	public int time = 300;
	
	// Use this for initialization
	public virtual void Start()
	{
		my_gg = UnityEngine.GameObject.Find( "gg" );
		my_gg_script = ( my_gg.GetComponent( "gg_script" ) ) as gg_script;
		
		if( my_gg_script.sound_enabled == 1 )
			audio.Play(); //звук взрыва
		
		my_gg_script.freeze_hp = ( int )my_gg_script.hp; //замораживаем здоровье героя
	}
	
	// Update is called once per frame
	public virtual void Update()
	{
		my_gg_script.hp = my_gg_script.freeze_hp; //гасим процесс убавления здоровья
		transform.position = my_gg.transform.position; //следим за героем
		
		//вращаем
		part1.transform.Rotate( 5, 5, 5 );
		part2.transform.Rotate( -5, -5, -5 );
		part3.transform.Rotate( -8, -8, -8 );
		part4.transform.Rotate( 0, 0, 15 );
		
		//уменьшаем и убиваем
		del_rel++;
		// With the default time of 300, shrinking starts on frame 301 and takes about ten frames
		// at 0.1 per frame from a scale of 1.
		if( del_rel > time )
		{
			scale -= 0.1f;
			transform.localScale =	new UnityEngine.Vector3( scale, scale, scale );
			
			if( scale <= 0 )
				UnityEngine.Object.Destroy( gameObject );
		}
	}
	
	public virtual void pause()
	{
		enabled = false;
	}
	
	public virtual void play()
	{
		enabled = true;
	}
	
	public virtual void OnDestroy()
	{
		my_gg_script.freeze_hp = 0; //разморозили здоровье
	}
}
