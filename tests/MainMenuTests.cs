// The main menu (J5..J11) and the older 3-D menu (J12), driven as a player would.
using System.IO;
using System.Linq;
using Host;
using UnityEngine;
using Xunit;

/// <summary>
/// Menu tests tap fixed screen points and then check the loaded scene and the saved prefs.
/// </summary>
public class MainMenuTests : SceneTest
{
	// Button centres on the 1024x768 screen: page 1, page 2 (once it has slid in), the reset page, buy full.
	const string play = "touch 256 538", tutorial = "touch 256 430", costumes = "touch 256 323", options = "touch 256 215";
	const string language = "touch 256 553", music = "touch 256 461", reset = "touch 256 369", credits = "touch 256 276", back = "touch 256 184";
	const string yes = "touch 410 307", no = "touch 614 307", buyFull = "touch 819 92";

	/// <summary>
	/// Returns null when the key is missing, so an unset key is not mistaken for a stored 0.
	/// </summary>
	static int? Saved(string key) { return PlayerPrefs.HasKey(key) ? PlayerPrefs.GetInt(key) : null; }

	[Fact]
	public void J5_TextsInTheChosenLanguageFirstRunPrefsAndBackground()
	{
		Start("mainMenuLevel");
		PlayerPrefs.SetInt("selectedLanguage", 6);
		// The wide 1136x640 screen shows the bg_iPhone5 background instead of bg_iPad; a first run
		// also seeds doorKey and the checkpoint.
		Do("screen 1136 640", "wait 0.5");
		Assert.Equal("Играть", Named("textPlay").GetComponent<GUIText>().text);
		Assert.Equal("russianFont", Named("textPlay").GetComponent<GUIText>().font.name);
		Assert.Equal("Купить полную версию", Named("textBuyFull").GetComponent<GUIText>().text);
		Assert.Equal(1, PlayerPrefs.GetInt("doorKey"));
		Assert.Equal("cutSceneA1", PlayerPrefs.GetString("savedCheckPoint"));
		Assert.True(Named("bg_iPhone5").GetComponent<Renderer>().enabled);
		Assert.False(Named("bg_iPad").GetComponent<Renderer>().enabled);
	}

	[Fact]
	public void J6_PlayTutorialCostumesAndCreditsLoadTheirScenes()
	{
		foreach (string[] c in new[] { new[] { play, "loadingScreen" }, new[] { costumes, "costumeLevel" }, new[] { tutorial, "tutorialLevel" } })
		{
			// Clearing the prefs gives each choice a first run of its own.
			PlayerPrefs.DeleteAll();
			Start("mainMenuLevel");
			Do("frame", c[0], "wait 1.6");
			Assert.Equal(c[1], Level);
			// Choices made from page 1 save startMenuConfig as 0, while credits and language,
			// reached through the options page, save 1.
			Assert.Equal(0, Saved("startMenuConfig"));
		}
		Assert.Equal(0, Saved("tutorialComplete"));
		Start("mainMenuLevel");
		// The options page needs 3.2 s to slide in before its buttons can be hit.
		Do("frame", options, "wait 3.2", credits, "wait 1.6");
		Assert.Equal("creditLevel", Level);
		Assert.Equal(1, PlayerPrefs.GetInt("startMenuConfig"));
	}

	[Fact]
	public void J7_OptionsMusicBackAndLanguage()
	{
		Start("mainMenuLevel");
		Do("frame", options, "wait 3.2", music, "frame");
		Assert.Equal(0, PlayerPrefs.GetInt("musicMaster"));
		Do(back, "wait 3.2");
		// Back slides page 1 home to x 0.25.
		Assert.Equal(0.25f, Named("mainMenuPage1").transform.localPosition.x);
		Do(options, "wait 3.2", language, "wait 1.6");
		Assert.Equal("languageScreen", Level);
		Assert.Equal(1, PlayerPrefs.GetInt("startMenuConfig"));
	}

	[Fact]
	public void J8_ResetNoGoesBackYesDeletesAllPrefs()
	{
		Start("mainMenuLevel");
		Do("frame", options, "wait 3.2", reset, "wait 0.5");
		Assert.Contains("\"No\"", Game.Show());
		Do(no, "wait 2");
		Assert.Equal("mainMenuLevel", Level);
		Assert.True(PlayerPrefs.HasKey("savedCheckPoint"));
		Do(reset, "wait 0.5", yes, "wait 1.6");
		Assert.Equal("languageScreen", Level);
		// Yes wipes every pref, the first-run ones included, and sends the player to the language
		// screen.
		Assert.Empty(PlayerPrefs.all);
	}

	[Fact]
	public void J9_BuyFullOpensTheStore()
	{
		Start("mainMenuLevel");
		Assert.Contains("opened URL: amzn://apps/android?p=com.GalteRio.DodoMasterAM", Do("frame", buyFull, "frame"));
	}

	[Fact]
	public void J10_ControllerPadAndAPickTutorial()
	{
		Start("mainMenuLevel");
		// One step down on the pad moves from Play to Tutorial, and A picks it.
		Do("joystick on", "axis droid_dpad_V 1", "axis droid_dpad_V 0", "key JoystickButton0", "wait 1.6");
		Assert.Equal("tutorialLevel", Level);
		Assert.Equal(0, Saved("tutorialComplete"));
	}

	[Fact]
	public void J10_KeyboardDownAndJumpPickCostumes()
	{
		Start("mainMenuLevel");
		// Two keyboard downs reach Costumes.
		Do("frame", "press keyboard_down", "press keyboard_down", "press keyboard_jump", "wait 1.6");
		Assert.Equal("costumeLevel", Level);
	}

	[Fact]
	public void J11_GameCenterNotSignedInKeepsTheOfflineListAndSaves()
	{
		string path = Path.GetTempFileName();
		try
		{
			// A temporary prefs file lets the game's own load and save run; Load then reads back
			// what the game wrote, and the offline list survives because the user is never signed
			// in.
			PlayerPrefs.path = path;
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetString("offlineIdList", "ach1_ach2");
			PlayerPrefs.SetInt("achievementReset", 1);
			PlayerPrefs.Save();
			Game.Start(path, "mainMenuLevel");
			Do("wait 0.5");
			PlayerPrefs.Load();
			Assert.Equal("ach1_ach2", PlayerPrefs.GetString("offlineIdList"));
			Assert.Equal(1, PlayerPrefs.GetInt("achievementReset"));
			Assert.Equal("cutSceneA1", PlayerPrefs.GetString("savedCheckPoint"));
		}
		finally { File.Delete(path); }
	}

	[Fact]
	public void ATapOutsideEveryButtonChangesNothing()
	{
		Start("mainMenuLevel");
		Do("wait 1");
		// The screen and the prefs are both captured, so the taps outside the buttons must leave
		// both exactly as they were.
		string screen = Game.Show(), prefs = Game.Prefs();
		Do("touch 950 400", "touch 500 20", "wait 2");
		Assert.Equal(screen, Game.Show());
		Assert.Equal(prefs, Game.Prefs());
	}

	// The older 3-D menu: boxes seen by the camera; main menu on the right, settings on the left.
	const string mmPlay = "touch 675 484", mmSettings = "touch 675 284", mmReset = "touch 349 351", mmBack = "touch 349 218";
	const string mmYes = "touch 432 145", mmNo = "touch 592 145";

	[Fact]
	public void J12_3dMenuSettingsResetNoBackAndPlay()
	{
		Start("mainMenuTouchLevel");
		// Settings, reset and No, then back and Play, go through the whole 3-D menu without a
		// wipe, so the first-run checkpoint stays.
		Do("wait 1", mmSettings, "wait 2.5", mmReset, "wait 0.5", mmNo, "wait 1.5", mmBack, "wait 2.5", mmPlay, "wait 1.2");
		Assert.Equal("loadingScreen", Level);
		Assert.Equal("cutSceneA1", PlayerPrefs.GetString("savedCheckPoint"));
	}

	[Fact]
	public void J12_3dMenuResetYesDeletesAllPrefs()
	{
		Start("mainMenuTouchLevel");
		Do("wait 1", mmSettings, "wait 2.5", mmReset, "wait 0.5", mmYes, "wait 1.2");
		Assert.Equal("languageScreen", Level);
		Assert.False(PlayerPrefs.HasKey("savedCheckPoint"));
		// achievementReset is 1 after the wipe, so it is written after the prefs are deleted.
		Assert.Equal(1, PlayerPrefs.GetInt("achievementReset"));
	}
}
