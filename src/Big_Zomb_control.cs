/*
 * Drives one large enemy that wanders toward the object named "Ball_Limit" and dies when its
 * health runs out. Start looks up Game_control and New_bonus on "ScriptControl" and sizes the body
 * by a random speed. FixedUpdate re-aims at a random point near the ball on a timer until it comes
 * within 100 units, then locks straight onto the ball. While Game_control.flag_freeze is nonzero
 * it stops moving and shows FreezeTexture. Hit lowers health and calls Dead, which spawns a corpse
 * prefab and destroys this object.
 */
using System;
using UnityEngine;

[Serializable]
public class Big_Zomb_control : MonoBehaviour
{
	private Game_control script_control;

	private Touch_click script_touch;

	private New_bonus script_bonus;

	private GameObject ball;

	private GameObject GO_ScriptControl;

	public Transform dead_prefab;

	public Transform dead_plane_prefab;

	public Texture FreezeTexture;

	public Texture NormalTexture;

	private Vector3 relativePos;

	private Quaternion rotation;

	public int speed;

	public int heal;

	public float distantion;

	public float time_to_recalc;

	public int flag_contact;

	public Vector3 virtual_position;

	private int flag_dead;

	public void Start()
	{
		this.GO_ScriptControl = GameObject.Find("ScriptControl");
		this.script_control = (Game_control)this.GO_ScriptControl.GetComponent("Game_control");
		this.script_bonus = (New_bonus)this.GO_ScriptControl.GetComponent("New_bonus");
		this.ball = GameObject.Find("Ball_Limit");
		this.script_touch = (Touch_click)GameObject.Find("Ball_position").GetComponent("Touch_click");
		// Integer Range excludes its upper bound, so speed is 60 to 69. Width grows with speed
		// through integer division: speed 67 gives 67 / 5 = 13 and a scale of 118 on x and z.
		this.speed = UnityEngine.Random.Range(60, 70);
		Vector3 localScale = base.transform.localScale;
		localScale.x = 105 + this.speed / 5;
		localScale.z = localScale.x;
		base.transform.localScale = localScale;
		// Health starts between 25 and 34.
		this.heal = UnityEngine.Random.Range(25, 35);
	}

	public void FixedUpdate()
	{
		if (this.script_control.flag_freeze == 0)
		{
			if (base.renderer.material.mainTexture == this.FreezeTexture)
			{
				base.renderer.material.mainTexture = this.NormalTexture;
			}
			// The re-aim timer only runs before contact, since after contact the enemy steers at
			// the ball every step.
			if (this.flag_contact == 0)
			{
				this.time_to_recalc -= Time.fixedDeltaTime;
			}
			if (this.time_to_recalc < 0f && this.flag_contact == 0)
			{
				this.distantion = Vector3.Distance(this.ball.transform.position, base.transform.position);
				// Within 100 units the enemy switches to direct pursuit. Nothing in this class
				// sets flag_contact back to 0.
				if (this.distantion < 100f)
				{
					this.flag_contact = 1;
				}
				else
				{
					// The farther the ball, the wider the random scatter of the target point and
					// the longer until the next re-aim. Beyond 300 the timer is 1 to 5 plus 0.0 to
					// 0.8 seconds, so 1.0 to 5.8.
					if (this.distantion > 300f)
					{
						this.virtual_position = this.ball.transform.position;
						this.virtual_position.x += UnityEngine.Random.Range(-300, 300);
						this.virtual_position.z += UnityEngine.Random.Range(-300, 300);
						this.relativePos = this.virtual_position - base.transform.position;
						this.rotation = Quaternion.LookRotation(this.relativePos);
						this.time_to_recalc = UnityEngine.Random.Range(1, 6) + UnityEngine.Random.Range(0, 9) / 10f;
					}
					else if (this.distantion > 200f)
					{
						this.virtual_position = this.ball.transform.position;
						this.virtual_position.x += UnityEngine.Random.Range(-200, 200);
						this.virtual_position.z += UnityEngine.Random.Range(-200, 200);
						this.relativePos = this.virtual_position - base.transform.position;
						this.rotation = Quaternion.LookRotation(this.relativePos);
						// Range(1, 4) gives 1 to 3, so 1.0 to 3.8 seconds.
						this.time_to_recalc = UnityEngine.Random.Range(1, 4) + UnityEngine.Random.Range(0, 9) / 10f;
					}
					else if (this.distantion >= 100f)
					{
						this.virtual_position = this.ball.transform.position;
						this.virtual_position.x += UnityEngine.Random.Range(-100, 100);
						this.virtual_position.z += UnityEngine.Random.Range(-100, 100);
						this.relativePos = this.virtual_position - base.transform.position;
						this.rotation = Quaternion.LookRotation(this.relativePos);
						// Range(1, 2) always returns 1, so this timer is 1.0 to 1.8 seconds.
						this.time_to_recalc = UnityEngine.Random.Range(1, 2) + UnityEngine.Random.Range(0, 9) / 10f;
					}
					// Only the y and w components are kept, which describe a turn about the
					// vertical axis, so the enemy does not tilt toward a target above or below it.
					this.rotation.z = 0f;
					this.rotation.x = 0f;
				}
			}
			if (this.flag_contact == 1)
			{
				this.relativePos = this.ball.transform.position - base.transform.position;
				this.rotation = Quaternion.LookRotation(this.relativePos);
				this.rotation.z = 0f;
				this.rotation.x = 0f;
				base.transform.rotation = this.rotation;
			}
			else
			{
				// Before contact the body turns gradually toward the stored heading, covering 10 ×
				// fixedDeltaTime of the remaining angle each step.
				base.transform.rotation = Quaternion.Slerp(base.transform.rotation, this.rotation, 10f * Time.fixedDeltaTime);
			}
			base.transform.Translate(Vector3.forward * Time.fixedDeltaTime * this.speed);
		}
		else
		{
			base.transform.Translate(Vector3.forward * 0f);
			// The texture swaps only between NormalTexture and FreezeTexture. A material showing
			// some other texture is left unchanged.
			if (base.renderer.material.mainTexture == this.NormalTexture)
			{
				base.renderer.material.mainTexture = this.FreezeTexture;
			}
		}
	}

	public void Hit(int hit_count)
	{
		// If any of the three saved bonus slots holds 6, each hit counts double: hit_count 3
		// removes 6 health.
		if (PlayerPrefs.GetInt("Bonus1") == 6 || PlayerPrefs.GetInt("Bonus2") == 6 || PlayerPrefs.GetInt("Bonus3") == 6)
		{
			this.heal -= hit_count * 2;
		}
		else
		{
			this.heal -= hit_count;
		}
		// flag_dead blocks a second kill count and a second bonus while Destroy is still pending.
		// Combined with the drop in Dead, this path lowers the body by 2 units before the corpse
		// spawns.
		if (this.heal < 1 && this.flag_dead == 0)
		{
			this.script_control.zomb_killed++;
			this.script_control.new_score(5);
			Vector3 position = base.transform.position;
			position.y -= 1f;
			base.transform.position = position;
			this.script_bonus.NewBonus(base.transform.position);
			this.Dead(0);
		}
	}

	public void Dead(int plan)
	{
		Vector3 position = base.transform.position;
		position.y -= 1f;
		base.transform.position = position;
		this.virtual_position = this.ball.transform.position;
		this.relativePos = this.virtual_position - base.transform.position;
		// Plan 1 counts a crush and spawns the flat corpse facing the ball. Any other plan spawns
		// dead_prefab turned 180° from the ball direction.
		if (plan == 1 && this.flag_dead == 0)
		{
			this.script_control.zomb_crushed++;
			this.script_control.new_score(5);
			this.rotation = Quaternion.LookRotation(this.relativePos);
			UnityEngine.Object.Instantiate(this.dead_plane_prefab, base.transform.position, this.rotation);
		}
		else
		{
			this.rotation = Quaternion.AngleAxis(180f, Vector3.up) * Quaternion.LookRotation(this.relativePos);
			UnityEngine.Object.Instantiate(this.dead_prefab, base.transform.position, this.rotation);
		}
		// Destroy takes effect at the end of the frame, so the flag is set first to keep Hit from
		// counting this enemy again in the meantime.
		this.flag_dead = 1;
		UnityEngine.Object.Destroy(this.gameObject);
	}

	public void Main()
	{
	}
}
