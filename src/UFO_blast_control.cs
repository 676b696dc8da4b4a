/*
 * Drives a tougher UFO enemy that wanders toward the ball, locks on within 150 units and fires
 * shots while its last measured distance is under 300. Each shot spawns atack_prefab aimed near
 * the ball and starts a 1.5 second cooldown, during which the UFO holds still. It freezes along
 * with the other enemies, takes half damage from gun type 3, scores 25 on death and dies without
 * reward once the boss is killed.
 */
using UnityEngine;

public class UFO_blast_control : MonoBehaviour {

	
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
	
	public Transform atack_prefab;
	public Transform dead_prefab;	
	
	public int speed;
	public int heal;
	public float time_after_hit;
	/// <summary>
	/// Starting at 1 delays the first shot and holds the UFO still for its first second.
	/// </summary>
	public float time_to_go=1;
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
		speed=Random.Range(60,80);
		// Random.Range(15,25) gives 15 to 24, so heal starts at 25 to 34.
		heal=Random.Range(15,25)+10;
		}
	
	// Update is called once per frame
	public virtual void FixedUpdate () {

	
		
		// boss_killed removes it through plan 0, with no score, kill count or bonus.
		if(script_control.boss_killed==true){Dead(0);return;}
		if(script_control.flag_freeze==0 ) 
			{
			if(time_to_go>0)time_to_go-=Time.fixedDeltaTime;
			if(renderer.material.mainTexture==FreezeTexture)renderer.material.mainTexture=NormalTexture;
			if(time_after_hit>0)
				{
				time_after_hit-=Time.fixedDeltaTime;
				if(time_after_hit<=0)renderer.material.mainTexture=NormalTexture;
				}
	
			//--------------
			if(flag_contact==0)time_to_recalc-=Time.fixedDeltaTime;
			// The bands match Sphere_control: contact under 150, then delays of 1 to 2.8 seconds
			// in the farthest band and otherwise 1 to 1.8.
			if(time_to_recalc<0 && flag_contact==0)
				{
				distantion=Vector3.Distance(ball.transform.position,transform.position);
				if(distantion<150)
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
					time_to_recalc=(Random.Range(1,3))+(Random.Range(0,9))/10f;				
					}
				else if(distantion>200)
					{
					virtual_position=ball.transform.position;
					virtual_position.x+=(Random.Range(-200,200));
					virtual_position.z+=(Random.Range(-200,200));
					 relativePos = virtual_position-transform.position;
		       		rotation = Quaternion.LookRotation(relativePos);
					time_to_recalc=(Random.Range(1,2))+(Random.Range(0,9))/10f;				
					}
				else if(distantion>=150)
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
				// In contact the aim is re-jittered by up to 30 units each step, and the distance
				// is remeasured.
				virtual_position=ball.transform.position;
				virtual_position.x+=(Random.Range(-30,30));
				virtual_position.z+=(Random.Range(-30,30));
				relativePos = virtual_position-transform.position;
				rotation = Quaternion.LookRotation(relativePos);
				rotation.z=0;
				rotation.x=0;
			    transform.rotation=rotation;	
				distantion=Vector3.Distance(ball.transform.position,transform.position);

				}
			else	transform.rotation = Quaternion.Slerp(transform.rotation, rotation, 10*Time.fixedDeltaTime);
			
			//--------------------
			if((distantion<300) && time_to_go<=0)
				{
				// Shots aim within 19 units of the ball on x and z and keep their pitch. This
				// overwrites the shared rotation field, so outside contact the next Slerp steps
				// turn the UFO toward the shot's aim until the next recalculation.
				virtual_position=ball.transform.position;
				virtual_position.x+=(Random.Range(-19,19));
				virtual_position.z+=(Random.Range(-19,19));
				relativePos = virtual_position-transform.position;
				rotation = Quaternion.LookRotation(relativePos);
				Instantiate(atack_prefab,transform.position,rotation);
				// The 1.5 second cooldown also stops forward movement below until it runs out.
				time_to_go=1.5f;
				}
			//----------------------
			if(time_to_go<=0)transform.Translate(Vector3.forward * Time.fixedDeltaTime*speed);
			else	
				{
				transform.Translate(Vector3.forward * Time.fixedDeltaTime*0);
				}
	
			}
		else
			{	
			//stop zomb
			transform.Translate(Vector3.forward * 0);
			if(renderer.material.mainTexture==NormalTexture)renderer.material.mainTexture=FreezeTexture;
	
			}
		}
	
	public virtual void  Hit(int hit_count)
	{
	if(script_touch.type_gun==3)
		{
		// Gun type 3 halves damage in integer math: a hit of 3 removes 1, and a hit of 1 removes
		// nothing.
		heal-=hit_count/2;
		}
		else heal-=hit_count;
	
	
	if(heal<1 && flag_dead==0)
		{
		script_control.zomb_killed++;
		script_control.new_score(25);
		Vector3 position=transform.position;
		position.y-=1;
		transform.position=position;
		script_bonus.NewBonus(transform.position);
		Dead(0);
		}
	else
		{
		// A non-lethal hit flashes HitTexture for 0.23 seconds unless a freeze is active.
		if(script_control.flag_freeze==0)
			{
			time_after_hit=0.23f;
			renderer.material.mainTexture=HitTexture;
			}
		}
		
	
	//--------------------
	}
	public virtual void  Dead(int plan)
	{
	// Crushing a live UFO counts a crush and scores 25. The first call spawns dead_prefab; every
	// call destroys the object.
	if(plan==1 && flag_dead==0)
		{
		script_control.zomb_crushed++;
		script_control.new_score(25);
		}
	if(flag_dead==0)Instantiate(dead_prefab,transform.position,transform.rotation);
	flag_dead=1;
		
	Destroy(gameObject);
	}
}
