/*
 * These tests load the Fitting screen with a saved TotalXP and check three things. The XP shown
 * gives a level, the level unlocks bonus slots, and the arrows step each slot's saved Bonus key,
 * read back from PlayerPrefs right after each tap.
 */
using UnityEngine;
using Xunit;

public class FittingTests : Play
{
	[Fact]
	public void UpgradesStepThroughTheLevelGatedOrderAndSaveAtOnce()
	{
		Load("Fitting", ("TotalXP", 3500));
		// 3500 XP shows as level 3, with 6000 the next mark.
		Assert.True(Shows("XP 3500/6000"));
		Assert.True(Shows("Level 3"));
		Tap("RightTexture");
		Assert.Equal(3, PlayerPrefs.GetInt("Bonus1"));
		Assert.True(Shows("Twice as many bonuses!"));
		Tap("RightTexture");
		Tap("RightTexture");
		Tap("RightTexture");
		Tap("RightTexture");
		// From the unset 0, one right tap gives 3 and four more give 2, so the steps do not follow
		// number order.
		Assert.Equal(2, PlayerPrefs.GetInt("Bonus1"));
		Assert.True(Shows("total freeze"));
		Tap("LeftTexture");
		Assert.Equal(1, PlayerPrefs.GetInt("Bonus1"));
		Tap("Next Area");
		Assert.Equal("Level1", Application.loadedLevelName);
		Load("Fitting");
		Tap("Menu");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(999, "Level 1", 0)]
	[InlineData(1000, "Level 2", 1)]
	[InlineData(3000, "Level 2", 1)]
	[InlineData(10001, "Level 5", 2)]
	[InlineData(21001, "Level 7", 3)]
	public void LevelsComeFromTotalXpAndUnlockTheSlots(int xp, string level, int openSlots)
	{
		Load("Fitting", ("TotalXP", xp));
		Assert.True(Shows(level));
		Assert.Equal(openSlots, GUI.Record.FindAll(l => l.Text == "RightTexture").Count);
		Assert.Equal(3 - openSlots, GUI.Record.FindAll(l => l.Text == "locked").Count);
	}

	[Fact]
	public void ArrowsStopWhereTheNextStepNeedsAHigherLevel()
	{
		Load("Fitting", ("TotalXP", 3500), ("Bonus1", 2));
		var fitting = Find<GUI_Fitting>("GUI");
		// At level 3, a step beyond 2 is refused and nothing is saved.
		fitting.next_bonus(1);
		Assert.Equal(2, PlayerPrefs.GetInt("Bonus1"));
		fitting.prev_bonus(1);
		fitting.prev_bonus(1);
		fitting.prev_bonus(1);
		fitting.prev_bonus(1);
		Assert.Equal(3, fitting.bonus_cur1);

		Load("Fitting", ("TotalXP", 21001), ("Bonus3", 5));
		Assert.True(Shows("XP 21001"));
		fitting = Find<GUI_Fitting>("GUI");
		fitting.next_bonus(3);
		Assert.Equal(8, PlayerPrefs.GetInt("Bonus3"));
		fitting.next_bonus(3);
		// At level 7, slot 3 goes from 5 to 8 and then stops.
		Assert.Equal(8, PlayerPrefs.GetInt("Bonus3"));
	}
}
