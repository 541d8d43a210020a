// Loading screen, cutscenes, egg stats screen, door room and final level, driven as a player would.
using UnityEngine;
using Xunit;

public class BetweenTests : SceneTest
{
	// J13: the saved checkpoint's room name in French, then that level loads.
	[Fact]
	public void LoadingScreenShowsRoomAndLoadsCheckpoint()
	{
		Start("loadingScreen");
		PlayerPrefs.SetString("savedCheckPoint", "dungeonLevel2A");
		PlayerPrefs.SetInt("selectedLanguage", 1);
		Assert.Contains("la fleur de cristal", Do("wait 2", "show"));
		Assert.Contains("Chargement...", Do("show"));
		Do("wait 6");
		Assert.Equal("dungeonLevel2A", Level);
	}

	// J14: taps on Continue step through the slides; after the last, the checkpoint is saved and the loading screen loads.
	[Fact]
	public void CutsceneAdvancesByTouchAndSavesCheckpoint()
	{
		Start("cutSceneA1");
		Assert.Contains("cutSceneA1 slide 1 (EN)", Do("wait 2", "show"));
		Assert.Contains("cutSceneA1 slide 2 (EN)", Do("touch 901 77", "wait 2.5", "show"));
		Do("touch 901 77", "wait 2.5", "touch 901 77", "wait 2.5", "touch 901 77", "wait 2");
		Assert.Equal("doorRoomLevel1", PlayerPrefs.GetString("savedCheckPoint"));
		Assert.Equal("loadingScreen", Level);
	}

	// J14 by controller: the end cutscene, A on each slide, ends on the completion screen.
	[Fact]
	public void EndCutsceneByControllerLoadsCompletion()
	{
		Start("cutSceneB1");
		Do("joystick on", "wait 2");
		for (int i = 0; i < 3; i++) Do("key Joystick1Button0", "wait 2.5");
		Assert.Equal("completionLevel", Level);
	}

	static void LevelEggs(int collected, int max)
	{
		PlayerPrefs.SetString("statsScreenLevelName", "prisonLevel3D");
		PlayerPrefs.SetInt("prisonLevel3EggCount", collected);
		PlayerPrefs.SetInt("prisonLevel3MaxEggCount", max);
		PlayerPrefs.SetInt("doorKey", 0);
	}

	// J35: all eggs give the key and a costume once; the eggs count up; Costume by touch loads the costume room.
	[Fact]
	public void StatsScreenAllEggsGivesKeyAndCostume()
	{
		Start("statsScreen");
		LevelEggs(12, 12);
		Assert.Contains("\"5/12\"", Do("wait 0.5", "show"));
		string shown = Do("wait 2", "show");
		Assert.Contains("\"12/12\"", shown);
		Assert.Contains("costumeButton", shown);
		Assert.Equal(1, PlayerPrefs.GetInt("doorKey"));
		Assert.Equal(1, PlayerPrefs.GetInt("unlockedCostumeNum"));
		Do("touch 512 115", "wait 2");
		Assert.Equal("costumeLevel", Level);
		Assert.Equal(1, PlayerPrefs.GetInt("useContinueButton"));

		Do("load statsScreen", "wait 3");
		Assert.Equal(1, PlayerPrefs.GetInt("unlockedCostumeNum"));
	}

	// J35 under 33 %: no key, only Retry, which by controller sends the level back to its first part.
	[Fact]
	public void StatsScreenFewEggsRetryByController()
	{
		Start("statsScreen");
		LevelEggs(3, 12);
		Assert.DoesNotContain("continueButton", Do("joystick on", "wait 3", "show"));
		Assert.Equal(0, PlayerPrefs.GetInt("doorKey"));
		Do("key JoystickButton0", "wait 2");
		Assert.Equal("prisonLevel3A", PlayerPrefs.GetString("savedCheckPoint"));
		Assert.Equal("loadingScreen", Level);
	}

	// J38: a level achievement, called as its caller would, is kept offline (never signed in).
	[Fact]
	public void LevelAchievementKeptOffline()
	{
		Start("statsScreen");
		BRAIN_gameCenterStatsScreen gc = System.Linq.Enumerable.First(Engine.sceneObjects, g => g.name == "BRAIN_gameCenter").GetComponent<BRAIN_gameCenterStatsScreen>();
		gc.achievementAchieved(gc.iPhoneLevelAchieveID("dungeonLevel4"));
		Assert.Equal("ddmPDAch001_", PlayerPrefs.GetString("offlineIdList"));
	}
}
