/*
 * These tests spawn enemies and bonuses from the prefabs on ScriptControl, or call the hit and
 * drop methods directly. They then count clones by name and read the kill, score and flag counters
 * on Game_control. Enemies spawned at (-300, 500) stay away from the ball, and things spawned at
 * (110, 50) land on it. Freeze, reverse and bonus timers are checked by waiting simulated seconds.
 */
using System.Linq;
using Assets.Scripts;
using UnityEngine;
using Xunit;

public class EnemyTests : Play
{
	/// <summary>
	/// Collider goes through GetComponent, so it gives the enemy's first Collider of any kind.
	/// </summary>
	static Collider Collider(GameObject enemy) => enemy.GetComponent<Collider>();

	[Fact]
	public void AShotKillsAnEnemyForScoreWithBlood()
	{
		Load("Level1", ("NextLevel", 1), ("TypeGun", 1));
		var zombie = Spawn(Waves.SecondZombSlow, 400, 50);
		Do("wait 0.5");
		// Health is set after the spawn has started, so that one pistol shot kills.
		zombie.GetComponent<Second_Zomb_control>().heal = 1;
		var at = zombie.transform.position;
		TapAt(at.x, at.z);
		Do("wait 0.3");
		Assert.Equal((1, 5, 1), (Game.zomb_killed, Game.total_score[0], Ball.fire_count_ok[1]));
		Assert.Equal((0, 1, 1), (Count("SecondZomb(Clone)"), Count("Blood(Clone)"), Count("Zomb_dead(Clone)")));
	}

	[Fact]
	public void SilverBulletsKillOutrightAndEachKindTakesDamageByItsRule()
	{
		Load("Level1", ("NextLevel", 1), ("TypeGun", 3), ("Bonus1", 5), ("Bonus2", 6));
		var hit = Find<Hit_control>("ScriptControl");
		var enemies = new[] { Waves.SecondZombSlow, Waves.Sphere, Waves.Ufo_blast, Waves.BigZomb, Waves.UfoBoss }.Select(p => Spawn(p, -300, 500)).ToArray();
		Do("wait 0.04");
		// total_hit reads 5 with five enemies on the field. It drops to 4 when the zombie dies and
		// is reset here.
		Assert.Equal(5, hit.total_hit);
		// With Bonus1 5 and Bonus2 6, one HitControl call kills the zombie outright.
		hit.HitControl(Collider(enemies[0]), 5, 5);
		Assert.Equal((1, 4), (Game.zomb_killed, hit.total_hit));
		hit.total_hit = 0;
		var sphere = enemies[1].GetComponent<Sphere_control>();
		int heal = sphere.heal;
		hit.HitControl(Collider(sphere.gameObject), 9, 9);
		Assert.Equal(heal - 1, sphere.heal);
		var ufo = enemies[2].GetComponent<UFO_blast_control>();
		heal = ufo.heal;
		hit.HitControl(Collider(ufo.gameObject), 9, 9);
		// With the same call arguments, the sphere loses 1 health and the UFO loses 4.
		Assert.Equal(heal - 4, ufo.heal);
		var big = enemies[3].GetComponent<Big_Zomb_control>();
		heal = big.heal;
		hit.HitControl(Collider(big.gameObject), 7, 7);
		// The big zombie loses 14 from a (7, 7) call. The boss loses 12 from Hit(1000).
		Assert.Equal(heal - 14, big.heal);
		var boss = enemies[4].GetComponent<UFO_boss_control>();
		heal = boss.heal;
		boss.Hit(1000);
		Assert.Equal(heal - 12, boss.heal);
		hit.HitControl(Collider(GameObject.Find("Ball_Limit")), 5, 5);
		// Five HitControl calls were made: four on enemies and one on Ball_Limit, which is no
		// enemy. All five count in fire_count_ok[3]. The direct boss.Hit call is not one of them.
		Assert.Equal(5, Ball.fire_count_ok[3]);
	}

	[Fact]
	public void EnemiesLockOnNearTheBallAndStopUnderFreezeButNotTheBlastSphere()
	{
		Load("Level1", ("NextLevel", 1), ("TypeGun", 1));
		Spawn(Waves.SecondZombSlow, 200, 50);
		Do("wait 1");
		// Nothing steers the ball, yet a zombie spawned 90 units away is crushed within a second.
		Assert.Equal(1, Game.zomb_crushed);
		var zombie = Spawn(Waves.First_Zomb, 500, 400);
		var sphere = Spawn(Waves.Sphere_blast, -300, 400);
		Spawn(Bonuses.freeze_prefab, 110, 50);
		Do("wait 0.1");
		Assert.Equal(1, Game.flag_freeze);
		Vector3 still = zombie.transform.position, moving = sphere.transform.position;
		Do("wait 1");
		// The freeze bonus, picked up on the ball, holds the zombie in place and swaps its
		// texture. The blast sphere still moves.
		Assert.Equal(still, zombie.transform.position);
		Assert.Equal("FreezeTexture", zombie.renderer.material.mainTexture.name);
		Assert.NotEqual(moving, sphere.transform.position);
		Do("wait 2.5");
		// The freeze is over within 3.6 s of the pickup: the normal texture is back and the zombie
		// moves again.
		Assert.Equal(0, Game.flag_freeze);
		Assert.Equal("NormalTexture", zombie.renderer.material.mainTexture.name);
		Assert.NotEqual(still, zombie.transform.position);
	}

	[Fact]
	public void SpheresReverseTheControlsAndUfosShootTheBall()
	{
		Load("Level1", ("NextLevel", 1), ("TypeGun", 1));
		Spawn(Waves.Sphere, 200, 50);
		Do("wait 0.1");
		// A sphere spawned 90 units from the ball turns on reverse control within 0.1 s.
		Assert.Equal(1, Game.flag_reverse_acc);
		Load("Level1", ("NextLevel", 1), ("TypeGun", 1));
		Spawn(Waves.Ufo_blast, 360, 50);
		Do("wait 1.2");
		Assert.True(Count("UFO_blast_emp_atack(Clone)") >= 1);
		var shot = GameObject.Find("UFO_blast_emp_atack(Clone)").transform;
		Vector3 from = shot.position;
		Engine.Frame(0.1f);
		// Engine.Frame runs one frame of 0.1 s, in which the UFO's shot moves 20 units, or 200 a
		// second.
		Assert.InRange(Vector3.Distance(from, shot.position), 19.9f, 20.1f);
		Assert.Contains("sound DeadZombPlaneAudio", Do("wait 1.5"));
	}

	[Fact]
	public void ANewFarmRisesAndBreedsZombies()
	{
		Load("Level1", ("NextLevel", 1), ("TypeGun", 1));
		Spawn(Waves.FarmZomb, -300, 500);
		Do("wait 2");
		Assert.Equal(1, Count("Zombie_Farm(Clone)"));
		Do("wait 3.2");
		// Within 5.2 s the farm has bred at least one zombie. farm_total_zomb matches the number
		// of First_Zomb_NoScore clones.
		Assert.True(Game.farm_total_zomb >= 1);
		Assert.Equal(Game.farm_total_zomb, Count("First_Zomb_NoScore(Clone)"));
	}

	[Fact]
	public void TheBossDeathEndsTheWaveAndClearsSpheresAndUfos()
	{
		Load("Level1", ("NextLevel", 40), ("MaxLevel", 40), ("TypeGun", 1));
		Spawn(Waves.Sphere, -300, 500);
		Spawn(Waves.Ufo_blast, 500, 500);
		Do("wait 0.1");
		// At wave 40 the boss is on the field without a spawn, and Hit(2000) kills it.
		GameObject.Find("UFO_boss(Clone)").GetComponent<UFO_boss_control>().Hit(2000);
		Do("wait 0.1");
		Assert.True(Game.endWave);
		// The boss death saves NextLevel as 41 at once and scores 100.
		Assert.Equal((41, 1, 100), (PlayerPrefs.GetInt("NextLevel"), Game.zomb_killed, Game.last_score));
		Assert.Equal(0, Count("Sphere(Clone)") + Count("UFO_blast(Clone)") + Count("Sphere_blast(Clone)"));
	}

	[Fact]
	public void KillsDropBonusesWhichBlinkAndVanish()
	{
		Load("Level1", ("NextLevel", 1), ("TypeGun", 1), ("DrobUse", 1));
		// With DrobUse 1, sixty drops with bonus_number reset each time make exactly one shotgun
		// pickup.
		for (int i = 0; i < 60; i++) { Bonuses.NewBonus(new Vector3(-300, 84, 500)); Bonuses.bonus_number = 0; }
		Assert.Equal(1, Count("Drob(Clone)"));
		Bonuses.bonus_number = 5;
		Bonuses.NewBonus(new Vector3(-300, 84, 500));
		Do("wait 8");
		// After 8 s none of the six other bonus kinds is left, while the weapon pickup stays.
		Assert.Equal(0, new[] { "Freeze", "XPx2", "SpeedUP", "SlowTime", "TurboAdd", "TNT" }.Sum(b => Count(b + "(Clone)")));
		Assert.True(Bonuses.weapon_bonus);
		Do("wait 2.1");
		// The weapon pickup is gone by 10.1 s, and weapon_bonus is cleared with it.
		Assert.Equal((0, false), (Count("Drob(Clone)"), Bonuses.weapon_bonus));
	}

	[Fact]
	public void UpgradesTurnDropsIntoFreezesAndKeepBonusesLonger()
	{
		Load("Level1", ("NextLevel", 1), ("TypeGun", 1), ("Bonus1", 2), ("Bonus2", 4));
		for (int i = 0; i < 100; i++) { Bonuses.NewBonus(new Vector3(-300, 84, 500)); Bonuses.bonus_number = 0; }
		int freezes = Count("Freeze(Clone)");
		Assert.True(freezes > 0);
		// With Bonus1 2 and Bonus2 4, each of the 100 drops that makes anything makes a Freeze.
		Assert.Equal(freezes, Engine.Objects.Count(g => g.name.EndsWith("(Clone)")));
		Do("wait 8");
		// These freezes outlast the 8 s that cleared the plain bonuses in the last test.
		Assert.Equal(freezes, Count("Freeze(Clone)"));
		Game.flag_freeze = 1;
		Bonuses.NewBonus(new Vector3(-300, 84, 500));
		// While a freeze is active, a drop adds no new Freeze.
		Assert.Equal(freezes, Count("Freeze(Clone)"));
	}

	[Fact]
	public void PickedUpBonusesTakeEffect()
	{
		Load("Level1", ("NextLevel", 1), ("TypeGun", 1));
		foreach (var bonus in new[] { Bonuses.speed_ball_prefab, Bonuses.XPx2, Bonuses.speed_down_prefab })
			Spawn(bonus, 110, 50);
		Do("wait 0.1");
		// Three pickups set the speed and double-XP flags and slow time to 0.65. They leave
		// bonus_number at -3.
		Assert.Equal((1, 1, 0.65f, -3), (Game.flag_speed_ball_mod, Game.flag_xp2, Time.timeScale, Bonuses.bonus_number));
		Do("wait 5");
		// Time is back to 1 after 5 s, while both flags are still set.
		Assert.Equal((1, 1, 1f), (Game.flag_speed_ball_mod, Game.flag_xp2, Time.timeScale));
		Spawn(Waves.SecondZombSlow, 210, 50);
		Do("wait 0.04");
		Spawn(Bonuses.TNT_prefab, 110, 50);
		Assert.Contains("sound blast_long", Do("wait 0.1"));
		// TNT picked up on the ball kills a zombie 100 units away and plays the long blast.
		Assert.Equal((1, 1), (Count("TNT_blast(Clone)"), Game.zomb_killed));
		Spawn(Bonuses.drob_prefab, 110, 50);
		Do("wait 0.1");
		// The shotgun pickup sets weapon type 3 at level 0 and clears weapon XP.
		Assert.Equal((3, 0, 0), (Ball.type_gun, Ball.level_gun, Game.weapon_xp));
		Do("wait 4");
		// Double XP ends between 5.1 and 9.1 s after the pickup.
		Assert.Equal(0, Game.flag_xp2);
	}
}
