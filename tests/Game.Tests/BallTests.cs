/*
 * These tests load Level1 through Play.Load with chosen saved keys, then steer with tilt commands,
 * let simulated time pass and tap at field points. They read the results from the script
 * components on ScriptControl, Ball_position and Ball_Visual. Those components keep the turbo,
 * weapon, speed and death state that each step changes. Each test starts by reloading the scene,
 * so its state does not reach the next test.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BallTests : Play
{
	/// <summary>
	/// GameObject.Find gives null when no object has this name, so reading this before a level is
	/// loaded throws.
	/// </summary>
	static Vector3 BallAt => GameObject.Find("Ball_position").transform.position;

	[Fact]
	public void TiltSteersTheBallWhichFacesItsWayAndTheCameraFollows()
	{
		Load("Level1", ("NextLevel", 1), ("TypeGun", 1));
		// The ball starts near x 110, z 50, where later tests spawn things onto it. A -0.3 tilt on
		// the second axis carries it about 100 to 110 units toward +x in one second, while z stays
		// at 50.
		Do("tilt 0 -0.3");
		Do("wait 1");
		Assert.InRange(BallAt.x, 210, 220);
		Assert.Equal(50, BallAt.z, 1);
		// The visual's forward axis points along +x, the way the ball is rolling.
		Assert.True((GameObject.Find("Ball_Visual").transform.rotation * Vector3.forward).x > 0.99f);
		Do("tilt 0.3 0");
		Do("wait 1");
		Assert.InRange(BallAt.z, 150, 160);
		// After the turn toward +z, the camera's z equals the ball's z exactly.
		Assert.Equal(BallAt.z, Camera.main.transform.position.z);
	}

	[Fact]
	public void SteeringClampsTheTiltAndAppliesCalibrationReverseAndSpeedBonus()
	{
		Load("Level1", ("NextLevel", 1), ("TypeGun", 1));
		// The calibration is saved after Load has already run the level, so the level is loaded
		// again to read it.
		PlayerPrefs.SetFloat("CalibrationX", 0.2f);
		Application.LoadLevel("Level1");
		// The first axis, 0.2, minus the 0.2 calibration leaves z unchanged. The -0.9 second axis
		// gives the same 210 to 220 x as -0.3 did in the first test, so the tilt is clamped.
		Do("tilt 0.2 -0.9");
		Do("wait 1");
		Assert.Equal(50, BallAt.z, 1);
		Assert.InRange(BallAt.x, 210, 220);
		Game.flag_reverse_acc = 1;
		Game.taim_reverse_acc = 10;
		Do("wait 1");
		// With the controls reversed, the same tilt brings x back from about 215 to about 110 in a
		// second.
		Assert.InRange(BallAt.x, 105, 115);
		Game.flag_reverse_acc = 0;
		Game.flag_speed_ball_mod = 1;
		Game.taim_speed_up = 10;
		Do("wait 1");
		// The speed bonus carries x from about 110 to about 270 in a second, about 160 units
		// against the 100 to 110 of plain steering.
		Assert.InRange(BallAt.x, 265, 275);
		Do("tilt 0.5 0");
		Do("wait 5");
		Assert.True(BallAt.z > 245);
		// The ball passes z 245 while the camera stays between 240 and 245, so the camera stops
		// following near there.
		Assert.InRange(Camera.main.transform.position.z, 240, 245);
	}

	[Fact]
	public void AVerticalSwipeOrTheMenuKeySpendsATurboChargeForHalfASecond()
	{
		Load("Level1", ("NextLevel", 1), ("TypeGun", 1));
		Do("tilt 0 -0.1");
		Do("drag 400 300 500 320");
		// A mostly sideways drag spends nothing: four charges are left and turbo is off.
		Assert.Equal((4, 0), (Game.turbo_count, Game.flag_turbo));
		float x = BallAt.x;
		Do("drag 400 400 400 300");
		// A drag straight up the screen spends one charge and turns turbo on.
		Assert.Equal((3, 1), (Game.turbo_count, Game.flag_turbo));
		Do("wait 0.1");
		Assert.InRange(BallAt.x - x, 120, 135);
		Do("wait 0.3");
		Assert.Equal(0, Game.flag_turbo);
		Do("key menu");
		// The menu key spends a charge as the upward drag does. The turbo pickup spawned on the
		// ball then adds one back.
		Assert.Equal((2, 1), (Game.turbo_count, Game.flag_turbo));
		Spawn(Bonuses.turbo_add_prefab, BallAt.x, BallAt.z);
		Do("wait 0.1");
		Assert.Equal(3, Game.turbo_count);
	}

	[Fact]
	public void ATapFiresThePistolTowardThePointAndCountsTheShot()
	{
		Load("Level1", ("NextLevel", 1), ("TypeGun", 1));
		Do("wait 0.5");
		// TapAt turns the field point (400, 50), ahead of the ball on +x, into a screen pixel. The
		// returned text holds the engine events of that tap, such as sounds.
		string said = TapAt(400, 50);
		Assert.Contains("sound pistol", said);
		// fire_all_count is indexed by weapon type, 1 for the pistol here.
		Assert.Equal((1, 1), (Ball.fire_all_count[1], Ball.count_fire));
		Assert.True((GameObject.Find("Pistol_bullet(Clone)").transform.rotation * Vector3.forward).x > 0.99f);
	}

	[Fact]
	public void AnEmptyMagazineReloadsWithItsSounds()
	{
		Load("Level1", ("NextLevel", 1), ("TypeGun", 1));
		Do("wait 0.5");
		string said = "";
		// Six taps 0.4 s apart count only five shots.
		for (int i = 0; i < 5; i++) said += TapAt(400, 50) + Do("wait 0.4");
		said += TapAt(400, 50);
		Assert.Equal(5, Ball.fire_all_count[1]);
		said += Do("wait 1");
		// After the last pistol sound, the next second brings only the reload's start and end
		// sounds. A tap after that fires again.
		Assert.EndsWith("sound pistol\nsound PistolReload_Start\nsound PistolReload_End\n", said);
		Assert.Contains("sound pistol", TapAt(400, 50));
	}

	[Fact]
	public void EachWeaponFiresItsOwnWay()
	{
		Load("Level1", ("NextLevel", 10));
		Do("wait 0.5");
		// With no TypeGun saved, wave 10 fires the shotgun.
		Assert.Contains("sound shotgun", TapAt(400, 50));
		// Each of the three pellets is either a Drob_shot still short of x 900 or a counted hit.
		Assert.Equal(3, Engine.Objects.Count(g => g.name == "Drob_shot" && g.transform.position.x < 900) + Ball.fire_count_ok[3]);

		Load("Level1", ("NextLevel", 17), ("TypeGun", 6), ("LevelGun", 2));
		Do("wait 0.5");
		Assert.Contains("sound bolvanka", TapAt(400, 50));
		// Sniper type 6 at level 2 gives one bullet and two debris.
		Assert.Equal((1, 2), (Count("Sniper_bullet(Clone)"), Count("Debris(Clone)")));

		Load("Level1", ("NextLevel", 21));
		Do("wait 1");
		TapAt(400, 50);
		Assert.InRange(GameObject.Find("Fugas_shot").transform.position.x, 150, 400);

		Load("Level1", ("NextLevel", 25), ("TypeGun", 5), ("LevelGun", 3));
		Do("wait 1");
		TapAt(400, 50);
		// The mortar first puts a Cross at the point. The shell with three debris appears within
		// the next 0.4 s.
		Assert.Equal((1, 0), (Count("Cross(Clone)"), Count("Minomet(Clone)")));
		Do("wait 0.4");
		Assert.Equal((1, 3), (Count("Minomet(Clone)"), Count("Debris(Clone)")));
		Assert.Equal(200, GameObject.Find("Minomet(Clone)").transform.localScale.x);
	}

	[Fact]
	public void APickedUpBazookaFiresAfterTheShotgun()
	{
		Load("Level1", ("NextLevel", 1), ("TypeGun", 3));
		Do("wait 0.5");
		TapAt(110, 400);
		// A bazooka pickup spawned on the ball, after the shotgun has fired, switches the weapon
		// to type 4.
		Spawn(Bonuses.fugas_prefab, 110, 50);
		Do("wait 1");
		Assert.Equal(4, Ball.type_gun);
		TapAt(400, 50);
		Assert.Equal(1, Ball.fire_all_count[4]);
		Assert.InRange(GameObject.Find("Fugas_shot").transform.position.x, 150, 400);
	}

	[Fact]
	public void WeaponUpgradesFollowTheirTables()
	{
		Load("Level1", ("NextLevel", 1), ("TypeGun", 4), ("LevelGun", 3));
		Assert.Equal((6, 0.5f), (Ball.fugas_count_bullet, Ball.time_fire_min));
		Load("Level1", ("NextLevel", 1), ("TypeGun", 3), ("LevelGun", 3));
		// After upgrade_weapon, the level stays at 3.
		Assert.Equal((5, 15, 0.24f), (Ball.drob_bullet, Ball.drob_count_bullet, Ball.time_fire_min));
		Ball.upgrade_weapon();
		Assert.Equal(3, Ball.level_gun);
		Load("Level1", ("NextLevel", 1), ("TypeGun", 1), ("LevelGun", 1));
		Assert.Equal((10, 0.6f), (Ball.pistol_count_bullet, Ball.time_fire_min));
	}

	[Fact]
	public void RunningIntoAnEnemyCrushesItAndSlowsTheBallByKind()
	{
		Load("Level1", ("NextLevel", 1), ("TypeGun", 1));
		// A copy spawned at (110, 50) lands on the ball and is crushed on the next frame.
		Spawn(Waves.SecondZombSlow, 110, 50);
		Assert.Contains("sound DeadZombPlaneAudio", Do("wait 0.1"));
		Assert.Equal((1, 5, 480f), (Game.zomb_crushed, Game.total_score[0], Move.speed));
		Assert.Equal(1, Count("Zomb_dead_plane(Clone)"));
		Spawn(Waves.BigZomb, 110, 50);
		Assert.Contains("vibrate", Do("wait 0.1"));
		// The big zombie lowers the speed by 150, from 480 to 330.
		Assert.Equal(330f, Move.speed);
		Spawn(Waves.BurnZomb, 110, 50);
		Do("wait 0.1");
		// The burning zombie lowers it by 379, to -49, without killing the ball. One more crush at
		// that speed kills it.
		Assert.Equal(-49f, Move.speed);
		Assert.False(Game.dead);
		Spawn(Waves.SecondZombSlow, 110, 50);
		Do("wait 0.1");
		Assert.True(Game.dead);
	}

	[Fact]
	public void NoTrifleSparesSmallZombiesAndTheBossAlwaysKills()
	{
		Load("Level1", ("NextLevel", 1), ("TypeGun", 1), ("Bonus2", 7));
		Spawn(Waves.SecondZombSlow, 110, 50);
		Do("wait 0.1");
		// With Bonus2 at 7, the small zombie is crushed and the speed stays at 530.
		Assert.Equal((1, 530f), (Game.zomb_crushed, Move.speed));
		Game.flag_turbo = 1;
		Spawn(Waves.Sphere_blast, 110, 50);
		Do("wait 0.1");
		// With turbo on, the blast sphere is crushed too, still at no cost in speed.
		Assert.Equal((2, 530f), (Game.zomb_crushed, Move.speed));
		Spawn(Waves.UfoBoss, 110, 50);
		Do("wait 0.1");
		Assert.True(Game.dead);
		// Touching the boss kills the ball and nearly stops time.
		Assert.True(Time.timeScale < 0.001f);
	}
}
