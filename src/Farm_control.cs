/*
 * Runs a stationary spawner that has health. It swaps its texture while Game_control's freeze flag
 * is set. Every 2.0–3.8 seconds it spawns a zomb_prefab and adds one to farm_total_zomb, which
 * Game_control counts when deciding whether a wave is cleared. Hit and Dead score 50 points and
 * give out a bonus; flag_dead prevents counting the kill twice.
 */
using UnityEngine;
public class Farm_control : MonoBehaviour{
	private Game_control script_control;
	private Touch_click script_touch;
	private New_bonus script_bonus;
	private GameObject ball;
	public Transform dead_prefab;
	public Transform zomb_prefab;
	public Texture FreezeTexture;
	public Texture NormalTexture;
	private GameObject GO_ScriptControl;
	public int heal;
	/// <summary>
	/// The first spawn comes 3 seconds after the object appears.
	/// </summary>
	float time = 3;
	int flag_dead;
	void Start(){
		GO_ScriptControl = GameObject.Find("ScriptControl");
		script_control = (Game_control)GO_ScriptControl.GetComponent("Game_control");
		script_bonus = (New_bonus)GO_ScriptControl.GetComponent("New_bonus");
		ball = GameObject.Find("Ball_Limit");
		script_touch = (Touch_click)GameObject.Find("Ball_position").GetComponent("Touch_click");
		// Health is 150 to 199.
		heal = Random.Range(150,200);
	}
	void Update(){
		if (script_control.flag_freeze == 0){
			if (renderer.material.mainTexture == FreezeTexture)
				renderer.material.mainTexture = NormalTexture;
			// Translating by a zero vector leaves the position unchanged in both branches, so only
			// the texture differs.
			transform.Translate(Vector3.forward*0);
		}else{
			if (renderer.material.mainTexture == NormalTexture)
				renderer.material.mainTexture = FreezeTexture;
			transform.Translate(Vector3.forward*0);
		}
		time -= Time.deltaTime;
		if (time < 0){
			Instantiate(zomb_prefab, transform.position, transform.rotation);
			script_control.farm_total_zomb = script_control.farm_total_zomb + 1;
			// The next delay is 2 or 3 seconds plus 0.0–0.8.
			time = Random.Range(2,4) + Random.Range(0,9)/10f;
		}
	}
	public void Hit(int hit_count){
		// Gun type 3 does half damage, rounded down by integer division: a hit of 5 removes 2.
		if (script_touch.type_gun == 3)
			heal = heal - hit_count/2;
		else
			heal = heal - hit_count;
		if (heal < 1 && flag_dead == 0){
			script_control.zomb_killed = script_control.zomb_killed + 1;
			script_control.new_score(50);
			Vector3 pos = transform.position;
			pos.y = pos.y - 1;
			transform.position = pos;
			script_bonus.NewBonus(transform.position);
			Dead(0);
		}
	
	}
	/// <summary>
	/// As with the other enemies, plan 1 counts a crush, but it does not slow the ball here.
	/// </summary>
	public void Dead(int plan){
		if (plan == 1 && flag_dead == 0){
			script_control.zomb_crushed = script_control.zomb_crushed + 1;
			script_control.new_score(50);
		}
		flag_dead = 1;
		Vector3 pos = transform.position;
		pos.y = pos.y - 1;
		transform.position = pos;
		Instantiate(dead_prefab, transform.position, transform.rotation);
		Destroy(gameObject);
	
	}
}
