/*
 * Scenario tests for menu-style scenes. Each test seeds PlayerPrefs before calling Start, then
 * drives the scene with scripted touches, keys, joystick axes and waits. Afterwards it checks the
 * rendered text from Game.Show, the URLs recorded as opened, the saved prefs and the loaded level
 * name.
 */
using Host;
using UnityEngine;
using Xunit;

public class ScreensTests : SceneTest
{
	[Fact]
	public void CostumeRoomCyclesUnlockedHatsRotatesDodoAndContinueSavesHat()
	{
		PlayerPrefs.SetInt("unlockedCostumeNum", 3);
		PlayerPrefs.SetInt("selectedLanguage", 1);
		PlayerPrefs.SetInt("useContinueButton", 1);
		Start("costumeLevel");
		// The two-second wait lets the intro finish before taps register. The two top-centre taps
		// cycle through the unlocked hats, and the label checked next is in the selected language.
		Do("wait 2", "touch 512 77", "touch 512 77", "frame");
		Assert.Contains("\"le ni vu ni connu\"", Game.Show());
		Transform dodo = Named<Transform>("dodo");
		// A half-second drag rotates the dodo. Only a nonzero yaw is asserted, not a particular
		// angle.
		Do("down 100 400", "wait 0.5", "up");
		Assert.NotEqual(0f, dodo.eulerAngles.y);
		// The label is read while the touch is still down. The release on the next line triggers
		// Continue.
		Assert.Contains("\"Continuer\"", Do("down 896 77", "frame", "show"));
		Do("up", "wait 2");
		Assert.Equal("loadingScreen", Level);
		// The saved hat is the one the earlier taps picked.
		Assert.Equal(1, PlayerPrefs.GetInt("currentHat"));
	}

	[Fact]
	public void CreditsButtonsOpenLinksAndMenuReturnsToMainMenu()
	{
		Start("creditLevel");
		Assert.Contains("www.galterio.com", Do("wait 2", "touch 512 77", "down 512 307", "frame", "show"));
		Do("up", "frame");
		// openedURLs keeps call order, so the first touch opened the first link and the release of
		// the second press opened the second.
		Assert.Equal(new[] { "https://twitter.com/GalteRio", "http://www.galterio.com" }, Application.openedURLs.ToArray());
		// The bottom-left touch is the menu button.
		Do("touch 102 691", "wait 2");
		Assert.Equal("mainMenuLevel", Level);
	}

	[Fact]
	public void CompletionScreenKeepsAchievementOfflineAndControllerPicksReview()
	{
		PlayerPrefs.SetString("offlineIdList", "ddmPDAch001_");
		Start("completionLevel");
		Do("joystick on", "wait 2");
		// The scene appends its own id after the seeded one rather than replacing the list.
		Assert.Equal("ddmPDAch001_ddmAch21_", PlayerPrefs.GetString("offlineIdList"));
		// Driving the axis to 1 and back to 0 moves the focus one step. Button 0 then confirms,
		// opening the store review link.
		Do("axis droid_dpad_H 1", "axis droid_dpad_H 0", "key Joystick1Button0", "frame");
		Assert.Contains("amzn://apps/android?p=com.GalteRio.DodoMasterAM", Application.openedURLs);
	}

	[Fact]
	public void HelpScreenPagesThroughAndBackLoadsMainMenu()
	{
		PlayerPrefs.SetInt("selectedLanguage", 2);
		Start("helpScreen");
		// Two forward taps and one back tap leave the help screen on page 2 of 7.
		Do("wait 1.2", "touch 921 77", "touch 921 77", "touch 102 77");
		string screen = Game.Show();
		Assert.Contains("\"2/7\"", screen);
		Assert.Contains("\"Spring\"", screen);
		Do("touch 102 691", "wait 1.2");
		Assert.Equal("mainMenuLevel", Level);
	}

	[Fact]
	public void TutorialMessagesFadeInChosenLanguageAndExitLoadsMainMenu()
	{
		PlayerPrefs.SetInt("selectedLanguage", 1);
		Start("tutorialLevel");
		Do("wait 0.5", "hold keyboard_right", "wait 1");
		Assert.Contains("\"Touchez les flèches pour marcher\"", Game.Show());
		Do("wait 1.5");
		// About 1.5 seconds later the message has faded out of the rendered screen.
		Assert.DoesNotContain("Touchez les flèches", Game.Show());
		Do("wait 5", "release keyboard_right", "wait 2");
		Assert.Equal("mainMenuLevel", Level);
	}

	[Fact]
	public void CageIntroPlaysSubtitlesAndFiveSmashesBreakTheCage()
	{
		Start("cageIntroLevel");
		Do("wait 1");
		Assert.Equal("`I have been down here for a long time.`", Named<GUIText>("subtitles").text);
		GUITexture hudSmash = Named<GUITexture>("smash");
		Assert.False(hudSmash.enabled);
		// each subtitle fades in, and out again before the next
		Assert.Contains("for a long time.", Do("wait 3", "show"));
		Do("wait 3.5");
		// Between lines the subtitle alpha drops below 0.05.
		Assert.True(Named<GUIText>("subtitles").color.a < 0.05f);
		Assert.Contains("what the sun looks like.", Do("wait 2", "show"));
		Transform shakey = Find<Transform>("shakeyCAM");
		Vector3 rest = shakey.localPosition;
		// A touch at 512 230 is a smash, and 0.45 seconds later the camera is off its rest
		// position.
		Do("wait 15.5", "touch 512 230", "wait 0.45");
		Assert.NotEqual(rest, shakey.localPosition);
		// Four more smashes make five in all.
		Do("wait 0.3", "touch 512 230", "wait 0.6", "touch 512 230", "wait 0.6", "touch 512 230", "wait 0.6", "touch 512 230");
		// the cage bursts once, at the bottom of its drop
		for (int i = 0; i < 100 && !Named<ParticleSystem>("cageExplosionDust").isPlaying; i++) Do("frame");
		Assert.True(Named("dodoCage").transform.position.y < -8.2f);
		Do("wait 1");
		Assert.Equal(1, PlayerPrefs.GetInt("cageBreakout"));
		Assert.True(hudSmash.enabled);
		Do("hold keyboard_right", "wait 7");
		// Walking right for seven seconds does not leave the scene.
		Assert.Equal("cageIntroLevel", Level);
		// on the next visit the dodo is already out
		Do("release keyboard_right", "load cageIntroLevel", "wait 1");
		Assert.True(Named<GUITexture>("smash").enabled && !Named<Renderer>("cageGeo").enabled);
		Assert.Equal(1, PlayerPrefs.GetInt("cageBreakout"));
	}
}
