/*
 * These tests check what the game draws and plays through GUI.Record, the last frame's drawn
 * controls, and through the engine's sound events. Material offsets and scales, transform scales
 * and timers are read after set amounts of simulated time. Covered are the death, pause and HUD
 * screens, hints, music, sprite animation, blast sizes, the frame counter and the timed exit.
 */
using System.Linq;
using Assets.Scripts;
using UnityEngine;
using Xunit;

public class ScreenTests : Play
{
	/// <summary>
	/// Single throws unless exactly one object has this name under this parent.
	/// </summary>
	static GameObject Child(GameObject parent, string name) => Engine.Objects.Single(g => g.name == name && g.transform.parent == parent.transform);

	static GUI.Line Drawn(string name) => GUI.Record.Single(l => l.Text == name);

	[Fact]
	public void DeathShowsTheDeadScreenWithMenuAndRestart()
	{
		Load("Level1", ("NextLevel", 1), ("TypeGun", 1));
		Spawn(Waves.UfoBoss, 110, 50);
		Assert.Contains("sound Dead", Do("wait 0.1"));
		// The death sound plays once, not again in the next second.
		Assert.DoesNotContain("sound Dead", Do("wait 1"));
		Assert.True(Shows("TextureDead") && Shows("Menu"));
		Tap("Restart");
		// Restart reloads Level1 with time running and the ball alive.
		Assert.Equal(("Level1", 1f, false), (Application.loadedLevelName, Time.timeScale, Game.dead));
		Game.dead = true;
		// Setting dead by hand brings the death screen back within a frame.
		Do("wait 0.1");
		Tap("Menu");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void EscapePausesReadyResumesAndASecondEscapeLeaves()
	{
		Load("Level1", ("NextLevel", 1), ("TypeGun", 1));
		Do("key escape");
		Assert.Equal((true, 0f), (Game.pause, Time.timeScale));
		Assert.True(Shows("Pause"));
		// Tapping Ready! resumes without firing a pistol shot.
		Assert.DoesNotContain("sound pistol", Tap("Ready!"));
		Assert.Equal((false, 1f), (Game.pause, Time.timeScale));
		Do("key escape");
		Do("key escape");
		// The first escape pauses and the second leaves for the menu.
		Assert.True(Application.loadedLevelName == "Menu" && Shows("New game"));
	}

	[Fact]
	public void TheHudShowsSpeedTurboWeaponScoreAndAmmo()
	{
		Load("Level1", ("NextLevel", 5), ("TypeGun", 1), ("LevelGun", 2), ("Bonus1", 1));
		// At the HUD's start speed, the speed marker is drawn at x 748. With pistol level 2 the
		// ammo reads 15.
		Assert.Equal(748, Drawn("TextureSpeedInd").Rect.x, 0);
		Assert.Equal(6, GUI.Record.Count(l => l.Text == "TextureTurboElement"));
		Assert.Equal(2, GUI.Record.Count(l => l.Text == "TextureWeaponLevel"));
		Assert.True(Shows("TexturePistol") && Shows("15"));
		Do("key menu");
		Game.new_score(25);
		Move.speed = -49;
		Do("wait 0.04");
		// A speed of -49 moves the marker to x 658, 90 pixels left.
		Assert.Equal(658, Drawn("TextureSpeedInd").Rect.x, 0);
		// Spending one of the six turbo charges draws five full elements and one used.
		Assert.Equal((5, 1), (GUI.Record.Count(l => l.Text == "TextureTurboElement"), GUI.Record.Count(l => l.Text == "TextureTurboUse")));
		Assert.True(Shows("25") && Shows("+25"));
	}

	[Fact]
	public void HintsShowInTheFirstSecondsOfTheEarlyWavesAndTheSlowWarningAfterFour()
	{
		Load("Level1", ("NextLevel", 4), ("TypeGun", 1));
		Assert.True(Shows("TextureInfo4"));
		Move.speed = 100;
		Do("wait 4");
		// With the speed held at 100, the alarm shows within 4 s.
		Assert.True(Shows("TextureAlarm"));
		Do("wait 1");
		Assert.False(Shows("TextureInfo4"));
		Load("Level1", ("NextLevel", 6), ("TypeGun", 1));
		// From wave 6 on, no hint is drawn.
		Assert.DoesNotContain(GUI.Record, l => l.Text.StartsWith("TextureInfo"));
	}

	[Fact]
	public void TheThemeStartsOnTheFirstKillAndFadesIn()
	{
		Load("Level1", ("NextLevel", 1), ("TypeGun", 1));
		Assert.DoesNotContain("Mid_Theme", Do("wait 0.5"));
		Spawn(Waves.SecondZombSlow, 110, 50);
		Assert.Contains("sound Mid_Theme1\n", Do("wait 0.1"));
		var music = GameObject.Find("Ball_Visual").GetComponent<AudioSource>();
		// The theme starts quiet, between 0.01 and 0.2, and reaches full volume within a second.
		Assert.InRange(music.volume, 0.01f, 0.2f);
		Do("wait 1");
		Assert.True(music.volume >= 1);
		Load("Level1", ("NextLevel", 22), ("TypeGun", 1));
		Spawn(Waves.SecondZombSlow, 110, 50);
		// Wave 22 plays the second theme.
		Assert.Contains("sound Mid_Theme2\n", Do("wait 0.1"));
	}

	[Fact]
	public void SpritesAnimateStopUnderFreezeAndEffectsGoInTime()
	{
		Load("Level1", ("NextLevel", 1), ("TypeGun", 1));
		var big = Spawn(Waves.BigZomb, -300, 500);
		var burn = Spawn(Waves.BurnZomb, 500, 500);
		Do("wait 0.3");
		var fire = Child(burn, "Fire").renderer.material;
		var clouds = GameObject.Find("Clouds").renderer.material;
		Vector2 fireWas = fire.GetTextureOffset("_MainTex"), cloudsWas = clouds.GetTextureOffset("_MainTex");
		Game.flag_freeze = 1;
		Game.taim_freeze = 10;
		var bigWas = big.renderer.material.GetTextureOffset("_MainTex");
		Do("wait 0.3");
		Assert.Equal(bigWas, big.renderer.material.GetTextureOffset("_MainTex"));
		Assert.NotEqual(fireWas, fire.GetTextureOffset("_MainTex"));
		// Freeze stops the big zombie's sprite frames while the burning zombie's Fire child and
		// the clouds keep scrolling.
		Assert.NotEqual(cloudsWas, clouds.GetTextureOffset("_MainTex"));
		// The big zombie's material shows a fifth of the texture's width at a time.
		Assert.Equal(0.2f, big.renderer.material.GetTextureScale("_MainTex").x);

		Do("wait 0.5");
		TapAt(500, 50);
		Assert.False(GameObject.Find("Fire_visual").renderer.enabled);
		var tracer = Child(Spawn(Ball.pistol_prefab, 110, 50), "Trasser").transform;
		Do("wait 0.06");
		Assert.InRange(tracer.localScale.z, 1, 2.5f);
		// The tracer stretches to between 1 and 2.5 in z, with its local z kept at -5.3 times that
		// length.
		Assert.Equal(tracer.localScale.z * -5.3f, tracer.localPosition.z, 3);
		Spawn(Waves.SecondZombSlow, 110, 50);
		Do("wait 3.9");
		Assert.Equal(1, Count("Zomb_dead_plane(Clone)"));
		Do("wait 0.2");
		// The crushed zombie's corpse lasts between 3.9 and 4.1 s.
		Assert.Equal(0, Count("Zomb_dead_plane(Clone)"));
	}

	[Fact]
	public void TheBazookaBlastGrowsWithTheWeaponLevel()
	{
		Load("Level1", ("NextLevel", 5), ("TypeGun", 4), ("LevelGun", 2));
		Spawn(Waves.BigZomb, 400, 50);
		Do("wait 1");
		Assert.Contains("sound blast_short", TapAt(400, 50) + Do("wait 0.3"));
		// At bazooka level 2 the blast has scale 166, and no mini blasts appear.
		Assert.Equal(166, GameObject.Find("Fugas_blast(Clone)").transform.localScale.x);
		Assert.Equal(0, Count("Fugas_blast_mini(Clone)"));
	}

	[Fact]
	public void TheFrameCounterShowsFramesPerSecondAndTheScreenStaysOn()
	{
		Load("Level1", ("NextLevel", 1), ("TypeGun", 1));
		Do("wait 1");
		Assert.InRange(float.Parse(Find<GUIText>("FPS").text, System.Globalization.CultureInfo.InvariantCulture), 49.9f, 50.1f);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		// The camera's ratio is 800 / 480, about 1.667.
		Assert.Equal(800f / 480, Find<Camera_control>("Main Camera").ratio, 3);
	}

	[Fact]
	public void ExitQuitsTenSecondsAfterItStarts()
	{
		Load("Menu");
		new GameObject("Exit").AddComponent<EXIT>();
		Assert.DoesNotContain("quit", Do("wait 9.9"));
		// EXIT quits between 9.9 and 10.1 s after it starts.
		Assert.Contains("quit", Do("wait 0.2"));
	}
}
