/*
 * Drives the console player through Player.Run and checks what it prints and what it leaves in
 * PlayerPrefs. Every test starts from empty prefs on the level menu, and Play points standard
 * output at a fresh buffer, so a test sees only the text of its own commands.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so that the tests, which share PlayerPrefs and the loaded scene, never run in parallel.
public class PlayerTests
{
	public PlayerTests()
	{
		PlayerPrefs.DeleteAll();
		Play("load LevelSelect1");
	}

	static string Play(params string[] commands)
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		foreach (string command in commands)
		{
			Player.Run(command);
		}
		return output.ToString();
	}

	[Theory]
	[InlineData(1, 0.5, "LevelSelect1")]
	[InlineData(2, 0.5, "LevelSelect1")]
	[InlineData(3, 1.0, "LevelSelect1")]
	[InlineData(4, 0.1, "LevelSelect1")]
	[InlineData(5, 0.1, "LevelSelect1")]
	[InlineData(6, 1.0, "Level7")]
	public void FinishingALevelSavesItAndLoadsTheNextSceneAfterTheWait(int level, double wait, string next)
	{
		// Touching the Box must add nothing after the load line.
		Assert.Equal("Loaded level" + level + "\n", Play("load level" + level, "enter Box"));
		// Stopping 0.05 s short of the level's delay shows the save but no load yet: 0.95 s of
		// level 3's 1.0 s.
		Assert.Equal("SavedLevel = " + level + "\n", Play("enter Player", "wait " + (wait - 0.05)));
		Assert.Equal(level, PlayerPrefs.GetInt("SavedLevel" + level));
		// Another 0.1 s passes the delay, loading the menu, or Level7 after level 6.
		Assert.Equal("Loaded " + next + "\n", Play("wait 0.1"));
	}

	[Fact]
	public void TheMenuShowsTheFinishedLevelAndTheNextUnlocked()
	{
		Assert.Contains("shown: level1Unlocked level2Unlocked level3Locked level4Locked level5Locked level6Locked | active: Level1Collider Level2Collider\n",
			Play("load level1", "enter Player", "wait 1", "show"));
	}

	[Fact]
	public void AClickStartsOnlyAnUnlockedLevel()
	{
		Play("load level1", "enter Player", "wait 1");
		// Level3Collider is inactive, so x 300 hits nothing; x 150 falls between the first two
		// buttons and y 300 is above the row.
		Assert.Equal("", Play("click 300 100", "click 150 100", "click 100 300"));
		Assert.Equal("Loaded level2\n", Play("click 200 100"));
	}

	[Fact]
	public void TheResetSceneClearsAllProgress()
	{
		Assert.EndsWith("Loaded LevelSelect1\nLevelSelect1 | shown: level1Unlocked level2Locked level3Locked level4Locked level5Locked level6Locked | active: Level1Collider\n",
			Play("load level1", "enter Player", "wait 1", "load Reset", "load LevelSelect1", "show"));
		Assert.Equal(0, PlayerPrefs.GetInt("SavedLevel1"));
	}

	[Theory]
	[InlineData("SavedLevel1=1 SavedLevel2=2 SavedLevel3=3 SavedLevel4=4 SavedLevel5=5", "level1Unlocked level2Unlocked level3Unlocked level4Unlocked level5Unlocked level6Unlocked")]
	[InlineData("SavedLevel3=3", "level1Unlocked level2Unlocked level3Unlocked level4Unlocked level5Locked level6Locked")]
	[InlineData("SavedLevel1=7", "level1Unlocked level1Locked level2Unlocked level2Locked level3Locked level4Locked level5Locked level6Locked")]
	public void TheMenuAppliesEachLevelsRuleInOrder(string saved, string shown)
	{
		foreach (string pair in saved.Split(' '))
		{
			PlayerPrefs.SetInt(pair.Split('=')[0], int.Parse(pair.Split('=')[1]));
		}
		// With SavedLevel1 at 7, the expected list shows both level 1 textures.
		Assert.Contains("shown: " + shown + " |", Play("load LevelSelect1", "show"));
	}

	[Fact]
	public void AButtonFurtherThanTwentyUnitsTakesNoClick()
	{
		((Collider)GameObject.scene.Find(o => o.name == "Level1Collider").components[0]).center.z = 25;
		// The front face now sits at z 24, the center of 25 less half the depth of 2.
		Assert.Equal("", Play("click 100 100"));
	}
}
