/*
 * Tests the wave loop of the game. Each test loads a scene with saved preference pairs, advances
 * game time with Do("wait ..."), then checks the static state on Game, Ball and Waves, the scene
 * objects and the text shown. Because that state is static and shared between tests, each test
 * sets every saved value it depends on through Load.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class WaveTests : Play
{
	[Fact]
	public void WaveSetUpReadsTheSavedProgress()
	{
		Load("Level1", ("NextLevel", 10), ("Bonus1", 1), ("Bonus3", 1), ("TotalXP", 3500), ("TempXP", 70));
		Assert.Equal((4, 1, 8, 3), (Game.Level, Game.Wave, Game.turbo_count, Game.ball_level));
		// The score, minus 5 for each crushed or killed enemy, must equal the saved TempXP of 70,
		// so the carried score sits underneath the points from kills.
		Assert.Equal(70, Game.total_score[0] - 5 * (Game.zomb_crushed + Game.zomb_killed));
		Assert.Equal("textureLevel4", Find<Renderer>("Base").material.mainTexture.name);
		Assert.Equal(1, PlayerPrefs.GetInt("DrobUse"));
		Assert.Equal(3, Ball.type_gun);
	}

	[Fact]
	public void AWaveKeepsTheSavedWeaponAndOpensItsSlowArea()
	{
		Load("Level1", ("NextLevel", 35), ("TypeGun", 6), ("LevelGun", 2));
		Assert.Equal((6, 2, 5), (Ball.type_gun, Ball.level_gun, Ball.sniper_count_bullet));
		Assert.True(Find<BoxCollider>("Box001").enabled);
		Assert.False(Find<BoxCollider>("Box113").enabled);
		Assert.Equal("textureLevel12", Find<Renderer>("Base").material.mainTexture.name);

		// At saved wave 24 the saved type 6 weapon is not kept and falls back to type 5 at level
		// 0, while wave 35 keeps it.
		Load("Level1", ("NextLevel", 24), ("TypeGun", 6), ("LevelGun", 2));
		Assert.Equal((5, 0), (Ball.type_gun, Ball.level_gun));
	}

	[Fact]
	public void EnemyWavesFollowTheScheduleAndTheBossComesAt40()
	{
		Load("Level1", ("NextLevel", 2));
		Assert.Equal(1, Count("SecondZomb(Clone)"));
		Do("wait 3");
		// After three seconds of game time a second SecondZomb has spawned, and zomb_count counts
		// both.
		Assert.Equal((2, 2), (Count("SecondZomb(Clone)"), Waves.zomb_count));

		Load("Level1", ("NextLevel", 40));
		Assert.Equal(90, GameObject.Find("UFO_boss(Clone)").transform.position.y);
	}

	[Fact]
	public void KillsAddToTheWaveScoreAndLevelUpTheWeapon()
	{
		// Worked numbers: WeaponXP 45 plus 5 gives 50, which is weapon level 1.
		Load("Level1", ("NextLevel", 1), ("TypeGun", 1), ("WeaponXP", 45));
		Game.new_score(5);
		Assert.Equal((5, 5, 50, 1), (Game.total_score[0], Game.last_score, Game.weapon_xp, Ball.level_gun));
		// With flag_xp2 set, new_score(25) counts double: the score goes from 5 to 55 and
		// weapon_xp from 50 to 100, which is level 2. The next call brings weapon_xp to 150, which
		// is level 3.
		Game.flag_xp2 = 1;
		Game.new_score(25);
		Assert.Equal((55, 55, 100, 2, 15), (Game.total_score[0], Game.total_score[1], Game.weapon_xp, Ball.level_gun, Ball.pistol_count_bullet));
		Game.new_score(25);
		Assert.Equal((150, 3, 30), (Game.weapon_xp, Ball.level_gun, Ball.pistol_count_bullet));
	}

	[Fact]
	public void TheLastEnemyDownEndsTheWaveAndTheSummaryDrainsTheScore()
	{
		// Two kills at 5 each give 10 XP, which brings the saved 990 up to exactly 1000.
		Load("Level1", ("NextLevel", 1), ("MaxLevel", 1), ("TypeGun", 1), ("TotalXP", 990));
		Do("wait 9");
		foreach (var zombie in Engine.Objects.Where(g => g.name == "SecondZomb(Clone)").ToList())
			zombie.GetComponent<Second_Zomb_control>().Hit(1000);
		string said = Do("wait 1");
		Assert.Contains("sound YouWon", said);
		Assert.Equal((2, 2, 1000), (PlayerPrefs.GetInt("NextLevel"), PlayerPrefs.GetInt("MaxLevel"), PlayerPrefs.GetInt("TotalXP")));
		Assert.True(Shows("Wave 1 Completed!"));
		Assert.True(Shows("Kills\nCrushed\nAccuracy\nTime\nXP\n"));
		Assert.True(Shows("2\n0\n0%\n0:9\n10\n"));
		Assert.Equal((0, 1000), (Game.total_score[0], Game.total_game_score));
		Assert.True(Shows("Level 1   1000 / 1000   Level 2"));
		Do("wait 1");
		// Filling the bar to exactly 1000 does not show TextureNewLevel, though 1150 in the next
		// test does.
		Assert.False(Shows("TextureNewLevel"));
		Tap("Next");
		Assert.Equal("Level1", Application.loadedLevelName);
		Assert.Equal(2, Game.Wave);
	}

	[Fact]
	public void ScoreDrainsInBigStepsAboveTwoHundredAndLevelsTheBallUp()
	{
		Load("Level1", ("NextLevel", 1), ("TotalXP", 800));
		Game.total_score[0] = 350;
		Game.endWave = true;
		Do("wait 0.04");
		// One drain step moves 101 from the wave score into the game total: 350 drops to 249, and
		// 800 rises to 901.
		Assert.Equal((249, 901), (Game.total_score[0], Game.total_game_score));
		Do("wait 0.12");
		Assert.Equal(148, Game.total_score[0]);
		Do("wait 0.1");
		// Below 200 the steps shrink, so 0.1 seconds takes less than 10 off 148.
		Assert.InRange(Game.total_score[0], 140, 147);
		Do("wait 4");
		// At the end the whole 350 has moved over: 800 + 350 = 1150.
		Assert.Equal((0, 1150, 2), (Game.total_score[0], Game.total_game_score, Game.ball_level));
		Assert.True(Shows("TextureNewLevel"));
	}

	[Fact]
	public void Wave29IsSkippedAndAThirdWaveHasNoNext()
	{
		Load("Level1", ("NextLevel", 28), ("MaxLevel", 28));
		// Clearing all seven wave flags and setting boss_killed lets the wave count as won without
		// any fight.
		Waves.flag_w1 = Waves.flag_w2 = Waves.flag_w3 = Waves.flag_w4 = Waves.flag_w5 = Waves.flag_w6 = Waves.flag_w7 = false;
		Game.boss_killed = true;
		Do("wait 0.1");
		Assert.Equal((31, 31), (PlayerPrefs.GetInt("NextLevel"), PlayerPrefs.GetInt("MaxLevel")));

		Load("Level1", ("NextLevel", 3), ("MaxLevel", 9));
		Waves.flag_w1 = Waves.flag_w2 = Waves.flag_w3 = Waves.flag_w4 = Waves.flag_w5 = Waves.flag_w6 = Waves.flag_w7 = false;
		Game.boss_killed = true;
		Do("wait 0.1");
		// MaxLevel stays 9 because it is already above the new value of 4.
		Assert.Equal((4, 9), (PlayerPrefs.GetInt("NextLevel"), PlayerPrefs.GetInt("MaxLevel")));
		Assert.True(Shows("Upgrade"));
		Assert.False(Shows("Next"));
		Tap("Upgrade");
		Assert.Equal(("Fitting", 1), (Application.loadedLevelName, PlayerPrefs.GetInt("TypeGun")));
	}

	[Fact]
	public void AWaveGoesOnWhileEnemiesAreLeftOrStillToCome()
	{
		Load("Level1", ("NextLevel", 4));
		// Sets the non-public count_w1 to 16, so enemies are still due to come.
		typeof(New_zomb).GetField("count_w1", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Waves, 16);
		Do("wait 0.1");
		Assert.False(Waves.flag_w1);
		Do("wait 1");
		foreach (var zombie in Engine.Objects.Where(g => g.name == "SecondZomb(Clone)").ToList())
			zombie.GetComponent<Second_Zomb_control>().Hit(1000);
		Do("wait 0.1");
		Assert.False(Game.endWave);
		Waves.flag_w1 = Waves.flag_w2 = Waves.flag_w3 = Waves.flag_w4 = Waves.flag_w5 = Waves.flag_w6 = Waves.flag_w7 = false;
		// With zomb_count one above the kills, the wave continues. A single crushed enemy then
		// makes up the difference and ends it.
		Waves.zomb_count = Game.zomb_killed + 1;
		Do("wait 0.1");
		Assert.False(Game.endWave);
		Game.zomb_crushed = 1;
		Do("wait 0.1");
		Assert.True(Game.endWave);
	}
}
