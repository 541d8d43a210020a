// Loading screen, cutscenes, egg stats screen, door room and final level, driven as a player would.
using UnityEngine;
using Xunit;

public class BetweenTests : SceneTest
{
	// J13: the saved checkpoint's room name in French, then that level loads and plays.
	[Fact]
	public void LoadingScreenShowsRoomAndLoadsCheckpoint()
	{
		// Prefs set between Start and the first Do are in place when the scene's first frame reads
		// them; several tests here rely on that.
		Start("loadingScreen");
		PlayerPrefs.SetString("savedCheckPoint", "dungeonLevel2A");
		PlayerPrefs.SetInt("selectedLanguage", 1);
		Assert.Contains("la fleur de cristal", Do("wait 2", "show"));
		Assert.Contains("Chargement...", Do("show"));
		Do("wait 6", "hold keyboard_right", "wait 1", "release keyboard_right");
		Assert.Equal("dungeonLevel2A", Level);
		Assert.True(GameObject.FindWithTag("CharCtrl_dodo").transform.position.z > 1f, "the dodo runs in the level");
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
		// with the controller unplugged, Continue by touch goes on
		Start("cutSceneA1");
		Do("joystick on", "wait 2", "joystick off", "wait 1.5");
		Assert.Contains("cutSceneA1 slide 2 (EN)", Do("touch 901 77", "wait 2.5", "show"));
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
		// At half a second the count is still rising, so 5/12 shows that it counts up rather than
		// jumping to the total.
		Assert.Contains("\"5/12\"", Do("wait 0.5", "show"));
		string shown = Do("wait 2", "show");
		Assert.Contains("\"12/12\"", shown);
		Assert.Contains("costumeButton", shown);
		Assert.Equal(1, PlayerPrefs.GetInt("doorKey"));
		Assert.Equal(1, PlayerPrefs.GetInt("unlockedCostumeNum"));
		Do("touch 512 115", "wait 2");
		Assert.Equal("costumeLevel", Level);
		Assert.Equal(1, PlayerPrefs.GetInt("useContinueButton"));

		// The prefs from LevelEggs are still set, so a second visit with all eggs must not give
		// another costume.
		Do("load statsScreen", "wait 3");
		Assert.Equal(1, PlayerPrefs.GetInt("unlockedCostumeNum"));
	}

	// J35 under 33 %: no key, only Retry, which by controller sends the level back to its first part; the controller plugged in or out.
	[Fact]
	public void StatsScreenFewEggsRetryByController()
	{
		Start("statsScreen");
		// 3 of 12 is 25%, under the 33% line, so only Retry is offered.
		LevelEggs(3, 12);
		Assert.DoesNotContain("continueButton", Do("joystick on", "wait 3", "show"));
		Assert.Equal(0, PlayerPrefs.GetInt("doorKey"));
		Do("key JoystickButton0", "wait 2");
		Assert.Equal("prisonLevel3A", PlayerPrefs.GetString("savedCheckPoint"));
		Assert.Equal("loadingScreen", Level);
		// a controller unplugged gives the buttons back to touch, its highlight gone; one plugged in late picks with A
		Start("statsScreen");
		// 6 of 12 is 50%, enough for Continue.
		LevelEggs(6, 12);
		PlayerPrefs.SetInt("prisonLevel3keyCompleted", 1);
		touchFunctions_GUITEXTURE button = Named<touchFunctions_GUITEXTURE>("continueButton");
		Do("joystick on", "wait 3");
		// The controller highlight is the touch-down scale; unplugging must put the default scale
		// back.
		Assert.Equal(button.touchDownScale, button.transform.localScale);
		Do("joystick off", "wait 1.5");
		Assert.Equal(button.defaultScale, button.transform.localScale);
		Do("touch 819 115", "wait 2");
		Assert.Equal("doorRoomLevel1", Level);

		Start("statsScreen");
		LevelEggs(3, 12);
		// The controller is plugged in only after the screen has settled, and A must still pick
		// Retry.
		Do("wait 3", "joystick on", "wait 1.5", "key JoystickButton0", "wait 2");
		Assert.Equal("loadingScreen", Level);
	}

	// J38: a level achievement, called as its caller would, is kept offline after the earlier ones (never signed in).
	[Fact]
	public void LevelAchievementKeptOffline()
	{
		Start("statsScreen");
		PlayerPrefs.SetString("offlineIdList", "ddmAch21_");
		BRAIN_gameCenterStatsScreen gc = Named<BRAIN_gameCenterStatsScreen>("BRAIN_gameCenter");
		gc.achievementAchieved(gc.iPhoneLevelAchieveID("dungeonLevel4"));
		// The offline list is ids each ended by "_", and a new one is appended after those already
		// kept.
		Assert.Equal("ddmAch21_ddmPDAch001_", PlayerPrefs.GetString("offlineIdList"));
	}

	static Vector3 At(string name) { return Named<Transform>(name).position; }

	// J31: with the key, the lock button at the first door unlocks it: room, key and checkpoint saved, loading screen.
	[Fact]
	public void DoorLockWithKeyUnlocksByTouch()
	{
		Start("doorRoomLevel1");
		PlayerPrefs.SetInt("doorKey", 1);
		Assert.Contains("texture doorLock", Do("hold keyboard_right", "wait 2.3", "release keyboard_right", "wait 0.5", "show"));
		Do("touch 512 154", "wait 2");
		Assert.Equal("loadingScreen", Level);
		// GetInt also gives 0 for a missing key, so HasKey proves the unlock wrote the 0.
		Assert.True(PlayerPrefs.HasKey("dungeonLevel1AisLocked"));
		Assert.Equal(0, PlayerPrefs.GetInt("dungeonLevel1AisLocked"));
		Assert.Equal(0, PlayerPrefs.GetInt("doorKey"));
		Assert.Equal("dungeonLevel1A", PlayerPrefs.GetString("savedCheckPoint"));
		Assert.Equal("dungeonLevel1A", PlayerPrefs.GetString("statsScreenLevelName"));
	}

	// J31 by controller, at the second door (the dodo starts beside it): Y unlocks.
	[Fact]
	public void DoorLockWithKeyUnlocksByController()
	{
		Start("doorRoomLevel1");
		PlayerPrefs.SetInt("doorKey", 1);
		PlayerPrefs.SetInt("doorRoomStartPosIndex", 1);
		Do("joystick on");
		PlayerPrefs.SetInt("doorRoomStartPosIndex", 0); // read at the start; the unlock saves this door's
		// The pad steps left to the first door, and Y works that door's lock.
		Do("wait 1.5", "axis droid_dpad_H -1", "wait 0.4", "axis droid_dpad_H 0", "wait 0.5", "key JoystickButton3", "wait 2");
		Assert.Equal("loadingScreen", Level);
		Assert.Equal("prisonLevel1A", PlayerPrefs.GetString("savedCheckPoint"));
		Assert.Equal(1, PlayerPrefs.GetInt("doorRoomStartPosIndex"));
	}

	// J31 without a key: the reminder shows and the lock button does nothing.
	[Fact]
	public void DoorLockWithoutKeyShowsReminder()
	{
		Start("doorRoomLevel1");
		PlayerPrefs.SetInt("doorKey", 0);
		Assert.Contains("texture eggReminder", Do("hold keyboard_right", "wait 2.3", "release keyboard_right", "wait 0.5", "show"));
		Do("touch 512 154", "wait 2");
		Assert.Equal("doorRoomLevel1", Level);
	}

	// J31: at an opened door the room's egg stats fly up and show.
	[Fact]
	public void OpenedDoorShowsEggStats()
	{
		Start("doorRoomLevel1");
		PlayerPrefs.SetInt("dungeonLevel1AisLocked", 0);
		PlayerPrefs.SetInt("dungeonLevel1EggCount", 7);
		PlayerPrefs.SetInt("dungeonLevel1MaxEggCount", 20);
		string shown = Do("hold keyboard_right", "wait 2.3", "release keyboard_right", "wait 1", "show");
		Assert.Contains("text \"7/20\"", shown);
		Assert.Contains("texture doorStats", shown);
	}

	// J32: the dodo starts at the saved start position and the camera goes with it.
	[Fact]
	public void DoorRoomStartPositionAndCamera()
	{
		Start("doorRoomLevel1");
		PlayerPrefs.SetInt("doorRoomStartPosIndex", 1);
		Do("wait 1");
		// Precision 1 compares after rounding to one decimal place, so 9.46 would still pass.
		Assert.Equal(9.5f, Find<Transform>("CharCtrl_dodo").position.z, 1);
		Vector3 cam = Find<Transform>("MainCamera").position;
		Assert.Equal(9.5f, cam.z, 1);
		Assert.Equal(2f, cam.y, 1);
	}

	// J33: all locks open: the exit door rises as the dodo reaches it and blocks the way until it is up;
	// walking out loads the final level.
	[Fact]
	public void ExitDoorRisesAndLeadsToFinalLevel()
	{
		Start("doorRoomLevel1");
		PlayerPrefs.SetInt("dungeonLevel1AisLocked", 0);
		PlayerPrefs.SetInt("prisonLevel1AisLocked", 0);
		PlayerPrefs.SetInt("doorRoomStartPosIndex", 1);
		Assert.Contains("texture exitBeckon", Do("wait 1", "show"));
		float closed = At("exitDoorGeo").y;
		// After 4 s of holding right the level has not changed, which means the rising door still
		// blocks the dodo.
		Do("hold keyboard_right", "wait 4");
		Assert.Equal("doorRoomLevel1", Level);
		Assert.True(At("exitDoorGeo").y > closed);
		Do("wait 3", "release keyboard_right", "wait 2");
		Assert.Equal("finalLevel", Level);
		Assert.Equal("doorRoomLevel1", PlayerPrefs.GetString("savedCheckPoint"));
	}

	// J33: the first-door announcement shows until a door has been opened.
	[Fact]
	public void FirstDoorAnnouncement()
	{
		Start("doorRoomLevel1");
		Assert.Contains("texture firstDoor", Do("hold keyboard_right", "wait 1.2", "show"));
	}

	// J34: the final trigger takes the input away and ends in the end cutscene.
	[Fact]
	public void FinalLevelEndsInEndCutscene()
	{
		Start("finalLevel");
		Do("hold keyboard_right", "wait 2.5", "release keyboard_right");
		// The d-pad texture being gone is the sign that input was taken away.
		Assert.DoesNotContain("texture dpadRight", Do("show"));
		Do("wait 4");
		Assert.Equal("cutSceneB1", Level);
		Assert.Equal("doorRoomLevel1", PlayerPrefs.GetString("savedCheckPoint"));
	}
}
