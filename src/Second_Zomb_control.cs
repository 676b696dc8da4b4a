/*
 * Drives a ground enemy that wanders toward the ball and then chases it directly. Start caches the
 * shared Game_control and New_bonus components and the ball object, then rolls speed, size and
 * health. FixedUpdate steers and moves it each physics step unless Game_control.flag_freeze is
 * set. Hit subtracts damage and, on the first lethal hit, scores, drops a bonus and calls Dead,
 * which spawns a corpse prefab and destroys the enemy.
 */
using UnityEngine;


public class Second_Zomb_control : MonoBehaviour {
	private Game_control script_control;
	private Touch_click script_touch;
	private New_bonus script_bonus;
	private GameObject ball;
	private GameObject GO_ScriptControl;
	
	public Transform dead_prefab;
	public Transform dead_plane_prefab;
	
	public Texture FreezeTexture;
	public Texture NormalTexture;
	
	public bool  NoScore ;
	
	Vector3 relativePos;
	Quaternion rotation;
	
	public int speed;
	public int heal;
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
		// Random.Range with int arguments excludes the maximum, so speed is 40 to 49 and heal
		// below is 5 to 9.
		speed=Random.Range(40,50);
		// Integer division sets the size: speed 40 gives 90+10=100 and speed 49 gives 90+12=102,
		// so faster enemies are slightly wider on x and z.
		var _size=90+speed/4;
		Vector3 scale=transform.localScale;
		scale.x=_size;
		scale.z=_size;
		transform.localScale=scale;
		heal=Random.Range(5,10);
		}
	
	// Update is called once per frame
	public virtual void FixedUpdate () {
		if(script_control.flag_freeze==0)
			{
			if(renderer.material.mainTexture==FreezeTexture)renderer.material.mainTexture=NormalTexture;
	
			//--------------
			if(flag_contact==0)time_to_recalc-=Time.fixedDeltaTime;
			if(time_to_recalc<0 && flag_contact==0)
				{
				distantion=Vector3.Distance(ball.transform.position,transform.position);
				// Distance picks the band. Under 100 switches to chasing. Beyond 300 it aims at a
				// random point up to 300 units off the ball on x and z, and the nearer bands
				// narrow that scatter to 200 and 100.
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
					// Random.Range(0,9) returns an int from 0 to 8, taken as tenths, so the next
					// recalculation comes after 1 to 5.8 seconds.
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
					
				// Clearing the x and z components keeps only the turn about the vertical axis, so
				// the enemy does not tilt toward the target point.
				rotation.z=0;
				rotation.x=0;
				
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
		else
			{	
			//stop zomb
			transform.Translate(Vector3.forward * 0);
			// A freeze skips all movement. The texture swaps only while the normal texture is
			// showing, so it happens once per freeze.
			if(renderer.material.mainTexture==NormalTexture)renderer.material.mainTexture=FreezeTexture;
	
			}
		}
	
	public virtual void  Hit(int hit_count)
	{
	heal-=hit_count;
	// flag_dead stops a second lethal hit, arriving before the deferred Destroy, from counting,
	// scoring or dropping a bonus again.
	if(heal<1 && flag_dead==0)
		{
		script_control.zomb_killed++;
		// NoScore suppresses only this kill score. The kill counter still rises, and the crush
		// path in Dead scores regardless.
		if(!NoScore)script_control.new_score(5);
		Vector3 position=transform.position;
		// Lowered by 1 here and by another 1 in Dead, so the corpse appears 2 units below where
		// the enemy stood.
		position.y-=1;
		transform.position=position;
		script_bonus.NewBonus(transform.position);
		Dead(0);
		}
	}
	public virtual void  Dead(int plan)
	{
	Vector3 position=transform.position;
	position.y-=1;
	transform.position=position;
	
	Vector3 virtual_position1=ball.transform.position;
	
	
	// The corpse faces the ball. Plan 1 on a live enemy counts a crush, scores 5 and spawns the
	// flat corpse. Every other case turns the rotation 180 degrees about the vertical axis, so the
	// regular corpse faces away.
	rotation = Quaternion.LookRotation(virtual_position1-transform.position);
	if(plan==1 && flag_dead==0)
		{
		script_control.zomb_crushed++;
		script_control.new_score(5);
		Instantiate(dead_plane_prefab,transform.position,rotation);
		}
	else
		{
		rotation*=Quaternion.AngleAxis(180,Vector3.up);
		Instantiate(dead_prefab,transform.position,rotation);
		}
	flag_dead=1;
		
	Destroy(gameObject);
	}
}
