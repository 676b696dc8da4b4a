/*
 * Drives the flying boss. It wanders toward random points at height 90. When its last measured
 * distance to the ball is under 300 and the fire cooldown has run out, it fires a spread of three
 * projectiles at the ball. Start must run first: it finds the scene objects and scripts by name
 * and rolls the boss's speed and health. Hit lowers health and, on the first lethal hit, scores,
 * drops a bonus and calls Dead. Dead marks the boss as killed on the shared game controller and
 * replaces the boss with the death prefab.
 */
using UnityEngine;

public class UFO_boss_control : MonoBehaviour
{
	private Game_control script_control;
	private Touch_click script_touch;
	private New_bonus script_bonus;
	private Move_control script_move;
	
	GameObject ball;
	GameObject GO_ScriptControl;
	
	Vector3 relativePos;
	Quaternion rotation;
	Vector3 relativePosBlast;
	Quaternion rotationBlast;
	
	public Transform atack_prefab;
	public Transform dead_prefab;
	
	public int speed;
	public int heal;
	public float time_after_hit;
	public float time_to_go = 1;
	public float distantion;
	public float time_to_recalc;
	public int flag_contact;
	public Vector3 virtual_position;
	
	int flag_dead;
	
	void Start()
	{
		GO_ScriptControl = GameObject.Find("ScriptControl");
		script_control = (Game_control)GO_ScriptControl.GetComponent("Game_control");
		script_bonus = (New_bonus)GO_ScriptControl.GetComponent("New_bonus");
		ball = GameObject.Find("Ball_Limit");
		script_touch = (Touch_click)GameObject.Find("Ball_position").GetComponent("Touch_click");
		script_move = (Move_control)GameObject.Find("Ball_Visual").GetComponent("Move_control");
		speed = Random.Range(60, 80);
		heal = Random.Range(1000, 1100);
	}
	
	void FixedUpdate()
	{
		if(time_to_go > 0) time_to_go -= Time.fixedDeltaTime;
		// While flag_contact is 0 the wander timer counts down; any other value holds the current
		// heading target.
		if(flag_contact == 0) time_to_recalc -= Time.fixedDeltaTime;
		if(time_to_recalc < 0)
		{
			// Distance is refreshed only here, so the firing check below uses the value from the
			// last retarget, not from the current step.
			distantion = Vector3.Distance(ball.transform.position, transform.position);
			virtual_position.y = 90;
			virtual_position.x = Random.Range(-266, 455);
			virtual_position.z = Random.Range(-350, 435);
			relativePos = virtual_position - transform.position;
			rotation = Quaternion.LookRotation(relativePos);
			time_to_recalc = Random.Range(1, 7) + Random.Range(0, 10) / 10f;
			rotation.z = 0;
			rotation.x = 0;
		}
		else
		{
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, 10 * Time.fixedDeltaTime);
		}
		// Firing resets time_to_go to 1.5 seconds, so bursts come at most that often; its starting
		// value of 1 delays the first burst by a second.
		if(distantion < 300 && time_to_go <= 0)
		{
			for(int shot = 0; shot < 3; shot++)
			{
				// Each shot aims at the ball offset by up to 75 units on x and z and spawns at the
				// boss's own position.
				virtual_position = ball.transform.position;
				virtual_position.x = virtual_position.x + Random.Range(-75, 75);
				virtual_position.z = virtual_position.z + Random.Range(-75, 75);
				relativePosBlast = virtual_position - transform.position;
				rotationBlast = Quaternion.LookRotation(relativePosBlast);
				Instantiate(atack_prefab, transform.position, rotationBlast);
			}
			time_to_go = 1.5f;
		}
		transform.Translate(Vector3.forward * Time.fixedDeltaTime * speed);
	}
	
	public virtual void Hit(int hit_count)
	{
		// A hit_count of exactly 1000 counts as 25 damage, and when type_gun is 3 the damage is
		// halved by integer division, so 25 becomes 12.
		if(hit_count == 1000) hit_count = 25;
		if(script_touch.type_gun == 3) heal -= hit_count / 2;
		else heal -= hit_count;
		if(heal < 1 && flag_dead == 0)
		{
			script_control.zomb_killed = script_control.zomb_killed + 1;
			script_control.new_score(100);
			Vector3 position = transform.position;
			position.y = transform.position.y - 1;
			transform.position = position;
			script_bonus.NewBonus(transform.position);
			Dead(0);
		}
	}
	
	public virtual void Dead(int plan)
	{
		// boss_killed is set before the plan check, so every path into Dead marks the boss killed;
		// plan 1 adds a crush and 25 points only while flag_dead is still 0.
		script_control.boss_killed = true;
		if(plan == 1 && flag_dead == 0)
		{
			script_control.zomb_crushed = script_control.zomb_crushed + 1;
			script_control.new_score(25);
		}
		flag_dead = 1;
		Instantiate(dead_prefab, transform.position, transform.rotation);
		Destroy(gameObject);
	}
}
