/*
 * Drives a sphere enemy that wanders toward the ball, locks on within 150 units and attacks within
 * 100. A normal sphere reverses the player's controls through Game_control. A blast sphere cuts
 * the ball's Move_control speed and ends the game once that speed drops below zero. time_to_go is
 * the attack cooldown: after each attack the sphere stands still for a second. Hit, Dead and the
 * boss_killed check work as in Sphere_blast_control but score 25.
 */
using UnityEngine;

public class Sphere_control : MonoBehaviour {

	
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
		// Speed is 60 to 79 and heal is 3 or 4, as the int maximum is excluded.
		speed=Random.Range(60,80);
		heal=Random.Range(3,5);
		}
	
	// Update is called once per frame
	public virtual void FixedUpdate () {

	
		
		if(script_control.boss_killed==true)Dead(0);	
		// A blast sphere ignores freezes and keeps acting. Other spheres stop in the else branch
		// below.
		if(script_control.flag_freeze==0 || blast_sphere==true ) 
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
			if(time_to_recalc<0 && flag_contact==0)
				{
				distantion=Vector3.Distance(ball.transform.position,transform.position);
				// Contact starts at 150 here. The farthest band waits 1 to 2.8 seconds and the
				// nearer bands 1 to 1.8, since Random.Range(1,2) returns only 1 and the tenths
				// term adds 0 to 0.8.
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
				// In contact the aim point is re-jittered by up to 30 units every step, so the
				// chase wobbles around the ball. Distance is remeasured every step.
				virtual_position=ball.transform.position;
				virtual_position.x+=(Random.Range(-30,30));
				virtual_position.z+=(Random.Range(-30,30));
				relativePos = virtual_position-transform.position;
				rotation = Quaternion.LookRotation(relativePos);
				rotation.z=0;
				rotation.x=0;
			    transform.rotation=rotation;	
				distantion=Vector3.Distance(ball.transform.position,transform.position);
				if(distantion<100)
					{
					// Within 100 units, x, y and z are all cleared and only w is left, so the
					// sphere takes the unrotated heading instead of facing the ball.
					rotation.z=0;
					rotation.x=0;
					rotation.y=0;
					transform.rotation=rotation;
					}
				//-----------------

				if(distantion<100 && time_to_go<=0)
					{
					
					Instantiate(atack_prefab,transform.position,transform.rotation);
					if(!blast_sphere)
						{
						// Sets Game_control's reverse timer to 2 and raises its reverse flag. This
						// class never clears them.
						script_control.taim_reverse_acc=2;
						script_control.flag_reverse_acc=1;
						}
					if(blast_sphere)
						{
						// Each blast takes 60 off the ball speed. A speed of 100 becomes 40, and
						// the next blast takes it to -20, which marks the game dead and stops time
						// through timeScale 0.
						script_move.speed-=60;
						if(script_move.speed<0) 
							{script_control.dead=true;
							Time.timeScale=0;
							}
						}
					time_to_go=1;
					
					}
					
				
				}
			else	transform.rotation = Quaternion.Slerp(transform.rotation, rotation, 10*Time.fixedDeltaTime);
			
			//-------------
			if(time_to_go<=0)transform.Translate(Vector3.forward * Time.fixedDeltaTime*speed);
			else	
				{
				// While time_to_go is positive, the translation is multiplied by zero, so the
				// sphere stays in place.
				transform.Translate(Vector3.forward * Time.fixedDeltaTime*0);
				}
			}
		else
			{	
			//stop zomb
			transform.Translate(Vector3.forward * 0);
			// Frozen spheres stand still. The texture swaps only from normal, and the flash timer
			// only runs when unfrozen, so a hit flash showing at freeze time stays until after the
			// freeze.
			if(renderer.material.mainTexture==NormalTexture)renderer.material.mainTexture=FreezeTexture;
	
			}
		}
	
	public virtual void Hit(int hit_count)
	{
	// Only the value 1000 removes more than one point of health.
	if(hit_count==1000)heal-=1000;
	else heal--;
	
	
	if(heal<1 && flag_dead==0)
		{
		script_control.zomb_killed++;
		// Kills score 25 here, against 5 for the other sphere.
		script_control.new_score(25);
		Vector3 position=transform.position;
		position.y-=1;
		transform.position=position;
		script_bonus.NewBonus(transform.position);
		Dead(0);
		}
	else
		{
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
	// Crushing a live sphere counts a crush and scores 25. The first call spawns dead_prefab; every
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
