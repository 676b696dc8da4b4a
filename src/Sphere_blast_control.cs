/*
 * Drives a small, fast enemy that wanders toward the ball and then chases it. Unlike the other
 * enemies, it keeps moving during a freeze and never shows a freeze texture. FixedUpdate kills it
 * outright once Game_control.boss_killed is set. Hit counts nearly every hit as one point of
 * damage and flashes a hit texture, and Dead spawns one corpse prefab before destroying the
 * object.
 */
using UnityEngine;

public class Sphere_blast_control : MonoBehaviour {

	
	private Game_control script_control;
	private Touch_click script_touch;
	private New_bonus script_bonus;
	private Move_control script_move;
	private GameObject ball;
	private GameObject GO_ScriptControl;
	
	public Texture FreezeTexture;
	public Texture NormalTexture;
	public Texture HitTexture;
	
	Vector3 relativePos;
	Quaternion rotation;
	
	public bool  blast_sphere ;
	public Transform atack_prefab;
	public Transform dead_prefab;	
	
	public int speed;
	public int heal;
	public float time_after_hit;
	public float time_to_go;
	public float distantion;
	public float time_to_recalc;
	public int flag_contact;
	public Vector3 virtual_position;	

	int flag_dead;

	
	
	// Use this for initialization
	public virtual void Start () {
		GO_ScriptControl=GameObject.Find("ScriptControl");
		script_control=(Game_control)GO_ScriptControl.GetComponent("Game_control");
		script_bonus=(New_bonus)GO_ScriptControl.GetComponent("New_bonus");
		ball=GameObject.Find("Ball_Limit");
		script_touch=(Touch_click)GameObject.Find("Ball_position").GetComponent("Touch_click");
		script_move=(Move_control)GameObject.Find("Ball_Visual").GetComponent("Move_control");
		// The int maximum is excluded, so speed is 60 to 79 and heal below is 2 or 3.
		speed=Random.Range(60,80);
		heal=Random.Range(2,4);
		}
	
	// Update is called once per frame
	public virtual void FixedUpdate () {

	
		
		// Dying because the boss was killed uses plan 0, so it gives no kill count, score or
		// bonus. The rest of this step still runs on the object being destroyed.
		if(script_control.boss_killed==true)Dead(0);	
			// Counts down the flash started in Hit and puts the normal texture back once the timer
			// reaches zero.
			if(time_after_hit>0)
				{
				time_after_hit-=Time.fixedDeltaTime;
				if(time_after_hit<=0)renderer.material.mainTexture=NormalTexture;
				}
	
			//--------------
			if(flag_contact==0)time_to_recalc-=Time.fixedDeltaTime;
			// The bands match Second_Zomb_control, but the new heading is applied at once below.
			// The Slerp that follows then has nothing left to turn.
			if(time_to_recalc<0 && flag_contact==0)
				{
				distantion=Vector3.Distance(ball.transform.position,transform.position);
				if(distantion<100)
					{
					flag_contact=1;
					}
				else if(distantion>300)
					{
					virtual_position=ball.transform.position;
					virtual_position.x+=(Random.Range(-300,300));
					virtual_position.z+=(Random.Range(-300,300));
					relativePos = virtual_position-transform.position;
		       		 rotation = Quaternion.LookRotation(relativePos);
					// The tenths term adds 0 to 0.8, so the delay is 1 to 5.8 seconds.
					time_to_recalc=(Random.Range(1,6))+(Random.Range(0,9))/10f;				
					}
				else if(distantion>200)
					{
					virtual_position=ball.transform.position;
					virtual_position.x+=(Random.Range(-200,200));
					virtual_position.z+=(Random.Range(-200,200));
					 relativePos = virtual_position-transform.position;
		       		rotation = Quaternion.LookRotation(relativePos);
					time_to_recalc=(Random.Range(1,4))+(Random.Range(0,9))/10f;				
					}
				else if(distantion>=100)
					{
					virtual_position=ball.transform.position;
					virtual_position.x+=(Random.Range(-100,100));
					virtual_position.z+=(Random.Range(-100,100));
					 relativePos = virtual_position-transform.position;
		       		 rotation = Quaternion.LookRotation(relativePos);
					time_to_recalc=(Random.Range(1,2))+(Random.Range(0,9))/10f;				
					}
					
				rotation.z=0;
				rotation.x=0;
			    transform.rotation=rotation;				
				
				}
			//--------------------
			if(flag_contact==1)
				{
				relativePos = ball.transform.position-transform.position;
				rotation = Quaternion.LookRotation(relativePos);
				rotation.z=0;
				rotation.x=0;
			    transform.rotation=rotation;	
				}
			else	transform.rotation = Quaternion.Slerp(transform.rotation, rotation, 10*Time.fixedDeltaTime);
			
			//-------------
			transform.Translate(Vector3.forward * Time.fixedDeltaTime*speed);
	
		}
	
	public virtual void Hit(int hit_count)
	{
	// Only the value 1000 removes more than one point. Any other hit_count, even 5, removes
	// exactly 1.
	if(hit_count==1000)heal-=1000;
	else heal--;
	
	
	// A lethal hit on a live enemy counts a kill, scores 5, lowers it by 1 and drops a bonus there
	// before Dead runs.
	if(heal<1 && flag_dead==0)
		{
		script_control.zomb_killed++;
		script_control.new_score(5);
		Vector3 position=transform.position;
		position.y-=1;
		transform.position=position;
		script_bonus.NewBonus(transform.position);
		Dead(0);
		}
	else
		{
		// While a freeze is active, heal still drops but the hit flash is skipped.
		if(script_control.flag_freeze==0)
			{
			// Shows HitTexture for 0.23 seconds, counted down in FixedUpdate.
			time_after_hit=0.23f;
			renderer.material.mainTexture=HitTexture;
			}
		}
		
	
	//--------------------
	}
	public virtual void  Dead(int plan)
	{
	// Plan 1 on a live enemy counts a crush and scores 5. Every path marks it dead and destroys it;
	// only the first spawns dead_prefab with its current pose.
	if(plan==1 && flag_dead==0)
		{
		script_control.zomb_crushed++;
		script_control.new_score(5);
		}
	if(flag_dead==0)Instantiate(dead_prefab,transform.position,transform.rotation);
	flag_dead=1;
		
	Destroy(gameObject);
	}
}
