/*
 * Drives an enemy that wanders toward the ball, then locks on and chases it, and removes itself
 * with an explosion when its health runs out or Dead is called. Start looks up the shared
 * controllers, then rolls speed and health and widens the object in proportion to its speed.
 * FixedUpdate counts down time_to_recalc; when it runs out, it picks a random point near the ball,
 * and both the spread of that point and the next delay shrink as the enemy gets closer. Inside 100
 * units flag_contact becomes 1 and the enemy steers straight at the ball from then on. Hit and
 * Dead report kills to Game_control for scoring, and flag_dead stops a second count.
 */
using UnityEngine;

public class Burn_control : MonoBehaviour{
	private Game_control script_control;
	private Touch_click script_touch;
	private New_bonus script_bonus;
	private Move_control script_move;
	private GameObject ball;
	public Transform boom_prefab;
	private Vector3 relativePos;
	private Quaternion rotation;
	private GameObject GO_ScriptControl;
	public int speed;
	public int heal;
	public float distantion;
	public float time_to_recalc;
	public int flag_contact;
	public Vector3 virtual_position;
	int flag_dead;
	void Start(){
		GO_ScriptControl = GameObject.Find("ScriptControl");
		script_control = (Game_control)GO_ScriptControl.GetComponent("Game_control");
		script_bonus = (New_bonus)GO_ScriptControl.GetComponent("New_bonus");
		ball = GameObject.Find("Ball_Limit");
		script_touch = (Touch_click)GameObject.Find("Ball_position").GetComponent("Touch_click");
		script_move = (Move_control)GameObject.Find("Ball_Visual").GetComponent("Move_control");
		// Integer Random.Range excludes the upper bound, so speed is 90 to 104.
		speed = Random.Range(90,105);
		// Faster enemies are drawn wider: speed 90 gives 45 + 90/2.8 ≈ 77.1, and speed 104 gives
		// about 82.1.
		float scale =45 + speed/2.8f; 
		Vector3 vector3_scale = transform.localScale;
		vector3_scale.x = scale;
		transform.localScale = vector3_scale;
		// The scale is read back so that z copies the new x, keeping the footprint square while y
		// stays as authored.
		vector3_scale = transform.localScale;
		vector3_scale.z = transform.localScale.x;
		transform.localScale = vector3_scale;
		// Health is 9 to 15, so a Hit of at least 15 always kills in one call.
		heal = Random.Range(9,16);
	}
	void FixedUpdate(){
		// The countdown stops once contact is made, so no new wander target is chosen after
		// lock-on.
		if (flag_contact == 0)
			time_to_recalc -= Time.fixedDeltaTime;
		if (time_to_recalc < 0 && flag_contact == 0){
			distantion = Vector3.Distance(ball.transform.position, transform.position);
			// Distance bands pick the spread and delay: over 300 units the offset is ±300 and the
			// delay 1.0–5.8 s, over 200 it is ±200 and 1.0–3.8 s, and 100–200 gives ±100 and
			// 1.0–1.8 s, because Random.Range(1,2) is always 1.
			if (distantion < 100)
				flag_contact = 1;
			else
				if (distantion > 300){
					virtual_position = ball.transform.position;
					virtual_position.x = virtual_position.x + Random.Range(-300,300);
					virtual_position.z = virtual_position.z + Random.Range(-300,300);
					relativePos = virtual_position - transform.position;
					rotation = Quaternion.LookRotation(relativePos);
					time_to_recalc = Random.Range(1,6) + Random.Range(0,9)/10f;
				}else
					if (distantion > 200){
						virtual_position = ball.transform.position;
						virtual_position.x = virtual_position.x + Random.Range(-200,200);
						virtual_position.z = virtual_position.z + Random.Range(-200,200);
						relativePos = virtual_position - transform.position;
						rotation = Quaternion.LookRotation(relativePos);
						time_to_recalc = Random.Range(1,4) + Random.Range(0,9)/10f;
					}else
						if (distantion >= 100){
							virtual_position = ball.transform.position;
							virtual_position.x = virtual_position.x + Random.Range(-100,100);
							virtual_position.z = virtual_position.z + Random.Range(-100,100);
							relativePos = virtual_position - transform.position;
							rotation = Quaternion.LookRotation(relativePos);
							time_to_recalc = Random.Range(1,2) + Random.Range(0,9)/10f;
						}
			// Only the y and w parts of the stored target rotation are kept, so the turn happens
			// about the vertical axis.
			rotation.z = 0;
			rotation.x = 0;
		}
		// After contact the enemy snaps to face the ball on every step instead of easing toward a
		// wander point with Slerp.
		if (flag_contact == 1){
				relativePos = ball.transform.position - transform.position;
				rotation = Quaternion.LookRotation(relativePos);
				rotation.z = 0;
				rotation.x = 0;
				transform.rotation = rotation;
			} else 
				transform.rotation = Quaternion.Slerp(transform.rotation, rotation, 10 * Time.fixedDeltaTime);
		transform.Translate(Vector3.forward * Time.fixedDeltaTime * speed);
	}
	public void Hit(int hit_count){
		heal = heal - hit_count;
		// flag_dead keeps an enemy that is hit again before removal from being scored twice.
		if (heal < 1 && flag_dead == 0){
			script_control.zomb_killed = script_control.zomb_killed + 1;
			script_control.new_score(10);
			Vector3 pos = transform.position;
			pos.y = pos.y - 1;
			transform.position = pos;
			script_bonus.NewBonus(transform.position);
			Dead(0);
		}
	
	}
	public void Dead(int plan){
		// Plan 1 is the crush path: it caps the ball's speed at 1 and counts a crush instead of a
		// kill. Plan 0 only plays the effect and destroys the object.
		if (plan == 1 && flag_dead == 0){
			if (script_move.speed >1)
				script_move.speed = 1;
			script_control.zomb_crushed = script_control.zomb_crushed + 1;
			script_control.new_score(10);
		}
		flag_dead = 1;
		Vector3 pos = transform.position;
		pos.y = pos.y - 1;
		transform.position = pos;
		Instantiate(boom_prefab, transform.position, transform.rotation);
		Destroy(gameObject);
	
	}
	
}
