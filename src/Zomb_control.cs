/*
 * Controls a ground zombie that closes in on the ball in stages and dies to damage or crushing.
 * While the shared controller's flag_freeze is 0, it periodically re-aims at a randomly offset
 * point near the ball. The spread and the re-aim interval shrink as it gets closer. Within 100
 * units it locks on and faces the ball directly every step. Freezing halts movement and applies
 * the freeze texture; unfreezing restores the normal one. Hit and Dead update the shared kill,
 * crush and score counters and spawn a corpse prefab.
 */
using UnityEngine;

public class Zomb_control : MonoBehaviour
{
	private Game_control script_control;
	private Touch_click script_touch;
	private New_bonus script_bonus;
	
	GameObject ball;
	GameObject GO_ScriptControl;
	
	public Transform dead_prefab;
	public Transform dead_plane_prefab;
	public Texture FreezeTexture;
	public Texture NormalTexture;
	public bool NoScore;
	
	Vector3 relativePos;
	Quaternion rotation;
	public int speed;
	public int heal;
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
		speed = Random.Range(90, 105);
		Vector3 scale = transform.localScale;
		// Size grows with speed: speed 90 gives 45 + 90/2.8 ≈ 77.1 on x and z, and the top roll of
		// 104 gives about 82.1.
		scale.x = 45 + speed / 2.8f;
		scale.z = scale.x;
		transform.localScale = scale;
		heal = Random.Range(5, 10);
	}
	
	void FixedUpdate()
	{
		if(script_control.flag_freeze == 0)
		{
			if(renderer.material.mainTexture == FreezeTexture) renderer.material.mainTexture = NormalTexture;
			if(flag_contact == 0) time_to_recalc -= Time.fixedDeltaTime;
			// Once flag_contact becomes 1 nothing in this class resets it, so a zombie that came
			// within 100 units keeps chasing the ball directly.
			if(time_to_recalc < 0 && flag_contact == 0)
			{
				distantion = Vector3.Distance(ball.transform.position, transform.position);
				if(distantion < 100)
				{
					flag_contact = 1;
				}
				else
				{
					// Example: at distance 250 the target is the ball offset by up to 200 on x and
					// z, and the next retarget comes after 1 to 3.8 seconds.
					if(distantion > 300) set_target(300, 6);
					else if(distantion > 200) set_target(200, 4);
					else set_target(100, 2);
					rotation.z = 0;
					rotation.x = 0;
				}
			}
			if(flag_contact == 1)
			{
				relativePos = ball.transform.position - transform.position;
				rotation = Quaternion.LookRotation(relativePos);
				rotation.z = 0;
				rotation.x = 0;
				transform.rotation = rotation;
			}
			else
			{
				transform.rotation = Quaternion.Slerp(transform.rotation, rotation, 10 * Time.fixedDeltaTime);
			}
			transform.Translate(Vector3.forward * Time.fixedDeltaTime * speed);
		}
		else
		{
			transform.Translate(Vector3.forward * 0);
			if(renderer.material.mainTexture == NormalTexture) renderer.material.mainTexture = FreezeTexture;
		}
	}
	
	void set_target(int spread, int max_time)
	{
		virtual_position = ball.transform.position;
		virtual_position.x = virtual_position.x + Random.Range(-spread, spread);
		virtual_position.z = virtual_position.z + Random.Range(-spread, spread);
		relativePos = virtual_position - transform.position;
		rotation = Quaternion.LookRotation(relativePos);
		time_to_recalc = Random.Range(1, max_time) + Random.Range(0, 9) / 10f;
	}
	
	public virtual void Hit(int hit_count)
	{
		heal -= hit_count;
		if(heal < 1 && flag_dead == 0)
		{
			script_control.zomb_killed = script_control.zomb_killed + 1;
			// NoScore zombies still count toward zomb_killed and still drop a bonus; only the 5
			// points are skipped.
			if(!NoScore) script_control.new_score(5);
			Vector3 position = transform.position;
			position.y = transform.position.y - 1;
			transform.position = position;
			script_bonus.NewBonus(transform.position);
			Dead(0);
		}
	}
	
	public virtual void Dead(int plan)
	{
		// When reached from Hit the object was already lowered once, so it ends two units below
		// its living height.
		Vector3 position = transform.position;
		position.y = transform.position.y - 1;
		transform.position = position;
		virtual_position = ball.transform.position;
		relativePos = virtual_position - transform.position;
		// Plan 1 is a crush: it counts toward zomb_crushed, scores 5 and spawns the flat corpse
		// facing the ball. Other plans spawn dead_prefab turned 180 degrees, facing away.
		if(plan == 1 && flag_dead == 0)
		{
			script_control.zomb_crushed = script_control.zomb_crushed + 1;
			script_control.new_score(5);
			rotation = Quaternion.LookRotation(relativePos);
			Instantiate(dead_plane_prefab, transform.position, rotation);
		}
		else
		{
			rotation = Quaternion.AngleAxis(180, Vector3.up) * Quaternion.LookRotation(relativePos);
			Instantiate(dead_prefab, transform.position, rotation);
		}
		flag_dead = 1;
		Destroy(gameObject);
	}
}
