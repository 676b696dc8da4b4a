/*
 * Keeps a weapon bonus for 10 seconds, blinking it during the final 3. On expiry it clears
 * New_bonus.weapon_bonus, decrements bonus_number, and destroys the object.
 */
using System;
using UnityEngine;

[Serializable]
public class Bonus_weapon_control : MonoBehaviour
{
	private New_bonus script_bonus;

	private float time_life;

	public Bonus_weapon_control()
	{
		this.time_life = 10f;
	}

	public void Start()
	{
		this.script_bonus = (New_bonus)GameObject.Find("ScriptControl").GetComponent("New_bonus");
	}

	public void Update()
	{
		this.time_life -= Time.deltaTime;
		if (this.time_life < 3f)
		{
			if (this.time_life % 0.5f < 0.25f)
			{
				base.renderer.enabled = true;
			}
			else
			{
				base.renderer.enabled = false;
			}
		}
		// The weapon_bonus flag and the bonus count are reset together before destruction, so
		// New_bonus sees both changes at the same time.
		if (this.time_life <= 0f)
		{
			this.script_bonus.weapon_bonus = false;
			this.script_bonus.bonus_number--;
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}

	public void Main()
	{
	}
}
