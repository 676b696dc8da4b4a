/*
 * These tests tap GUI controls by their drawn text and check which scene is loaded and which
 * PlayerPrefs keys each menu path saves or resets. The paths covered are new game, wave selection,
 * area paging, options and quitting.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void NewGameAsksAboveTheFirstWaveThenResetsAndLoadsTheGame()
	{
		Load("Menu", ("MaxLevel", 7), ("TotalXP", 900), ("Bonus1", 3));
		Tap("New game");
		// With MaxLevel above 1, the first tap only asks for confirmation.
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.True(Shows("Start a new game?\n All achievements will be lost!"));
		Tap("New Game");
		Assert.Equal("Level1", Application.loadedLevelName);
		// Confirming resets NextLevel and MaxLevel to 1, and TotalXP and the bonus keys to 0.
		Assert.Equal((1, 1, 0, 0), (PlayerPrefs.GetInt("NextLevel"), PlayerPrefs.GetInt("MaxLevel"), PlayerPrefs.GetInt("TotalXP"), PlayerPrefs.GetInt("Bonus1")));
	}

	[Fact]
	public void NewGameAtTheFirstWaveLoadsAtOnceAndReturnGoesBack()
	{
		Load("Menu", ("MaxLevel", 1), ("TotalXP", 900));
		Tap("New game");
		// At MaxLevel 1 there is no question: the game loads and XP is reset.
		Assert.Equal("Level1", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("TotalXP"));

		Load("Menu", ("MaxLevel", 4));
		Tap("New game");
		Tap("Return");
		Assert.True(Shows("Continue"));
		// Return brings back the main menu and keeps MaxLevel.
		Assert.Equal(4, PlayerPrefs.GetInt("MaxLevel"));
	}

	[Fact]
	public void ContinueOpensTheHighestAreaAndAWaveLoadsFitting()
	{
		Load("Menu", ("MaxLevel", 11), ("TempXP", 40), ("TypeGun", 3), ("LevelGun", 2));
		Tap("Continue");
		Assert.True(Shows("Area 104"));
		Assert.True(Shows("TextureLevelBlocked"));
		Tap("TextureLevel4");
		// Area 104 lists waves up to MaxLevel 11 and no further.
		Assert.True(Shows("Wave 11"));
		Assert.False(Shows("Wave 12"));
		Tap("Wave 11");
		Assert.Equal("Fitting", Application.loadedLevelName);
		// Choosing a wave saves it as NextLevel, resets TempXP and LevelGun to 0, sets TypeGun to
		// 1 and opens Fitting.
		Assert.Equal((11, 0, 1, 0), (PlayerPrefs.GetInt("NextLevel"), PlayerPrefs.GetInt("TempXP"), PlayerPrefs.GetInt("TypeGun"), PlayerPrefs.GetInt("LevelGun")));
	}

	[Fact]
	public void AreaPagesTurnOnlyWithinTheUnlockedRange()
	{
		Load("Menu", ("MaxLevel", 10));
		Tap("Continue");
		// The page holding MaxLevel has no ">" arrow.
		Assert.False(Shows(">"));
		Tap("TextureLevelBlocked");
		Assert.True(Shows("Area 105"));
		Do("drag 600 200 300 200");
		Do("show");
		// A leftward drag on the last page does not turn it.
		Assert.True(Shows("Area 105"));
		Tap("<");
		Assert.True(Shows("Area 101"));
		Assert.True(Shows(">"));
		Do("drag 500 200 600 200");
		Do("show");
		Assert.True(Shows("Area 101"));
		Do("drag 500 200 350 200");
		Do("show");
		// From Area 101, a 150-pixel drag to the left shows Area 104. The reverse drag shows 101
		// again.
		Assert.True(Shows("Area 104"));
		Do("drag 350 200 500 200");
		Do("show");
		Assert.True(Shows("Area 101"));
	}

	[Fact]
	public void Areas110And114LoadFittingAtOnce()
	{
		Load("Menu", ("MaxLevel", 40));
		Tap("Continue");
		Tap("TextureLevel14");
		// Area tiles 14 and 10 open Fitting directly, with NextLevel set to MaxLevel.
		Assert.Equal(("Fitting", 40), (Application.loadedLevelName, PlayerPrefs.GetInt("NextLevel")));

		Load("Menu", ("MaxLevel", 28));
		Tap("Continue");
		Tap("TextureLevel10");
		Assert.Equal(("Fitting", 28), (Application.loadedLevelName, PlayerPrefs.GetInt("NextLevel")));
	}

	[Fact]
	public void OptionsCalibrateTheTiltSetVibrationAndShowTheCredits()
	{
		Load("Menu");
		Do("tilt -0.7 0.1");
		Tap("Options");
		Tap("Set the zero slope");
		// A tilt of -0.7 saves -0.49, while a tilt of 0.2 later saves 0.2.
		Assert.Equal(-0.49f, PlayerPrefs.GetFloat("CalibrationX"));
		Do("show");
		Assert.True(Shows("Calibration is complete!"));
		Assert.Equal(0, PlayerPrefs.GetInt("Vibra_off"));
		Tap("Vibration");
		// The Vibration button sets Vibra_off from 0 to 1.
		Assert.Equal(1, PlayerPrefs.GetInt("Vibra_off"));
		Do("tilt 0.2 0");
		Tap("Set the zero slope");
		Assert.Equal(0.2f, PlayerPrefs.GetFloat("CalibrationX"));
		Tap("Authors");
		Assert.Contains(GUI.Record, l => l.Kind == "Box" && l.Text.StartsWith("Art and Game Design"));
		Tap("Return");
		Assert.True(Shows("New game"));
	}

	[Fact]
	public void QuitAsksForAVoteOnlyFromWave12UntilOneIsSaved()
	{
		Load("Menu", ("MaxLevel", 11));
		// Below MaxLevel 12, Quit quits at once.
		Assert.Contains("quit", Tap("Quit"));

		Load("Menu", ("MaxLevel", 12));
		Assert.DoesNotContain("quit", Tap("Quit"));
		Assert.True(Shows("\n Can you rate our game?"));
		string said = Tap("Yes");
		Assert.Contains("open https://play.google.com/store/apps/details?id=com.example.game\nquit", said);
		// Yes opens the store page, quits and saves Vote as 1. Later only quits.
		Assert.Equal(1, PlayerPrefs.GetInt("Vote"));

		Load("Menu", ("MaxLevel", 12));
		Tap("Quit");
		Assert.Equal("quit\n", Tap("Later"));
	}
}
