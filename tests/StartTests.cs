/*
 * Tests the start-up chain of splash, clean-play check, language choice, headphone notice and main
 * menu. Each test checks which level a given input or saved pref leads to and what gets saved.
 */
using Host;
using UnityEngine;
using Xunit;

public class StartTests : SceneTest
{
	[Fact]
	public void SplashPicksBackgroundByAspectThenGoesOnThroughCleanPlay()
	{
		Start("splashScreen");
		// A 1920x1080 screen is 16:9, so the wide background is chosen.
		Do("screen 1920 1080", "frame");
		Assert.Contains("splash_16x9", Game.Show());
		Assert.DoesNotContain("splash_4x3", Game.Show());
		Do("wait 4");
		Assert.Equal("languageScreen", Level);
	}

	[Fact]
	public void FirstStartAsksForLanguageLaterStartsSkipIt()
	{
		// PlayerPrefs start empty, so there is no cleanPlay key and the language screen follows.
		Start("cleanPlayLevel");
		Do("frame 2");
		Assert.Equal("languageScreen", Level);
		// Once the key exists, the language screen is skipped.
		PlayerPrefs.SetInt("cleanPlay", 0);
		Start("cleanPlayLevel");
		Do("frame 2");
		Assert.Equal("headphoneLevel", Level);
	}

	/// <summary>
	/// Scales a button's normalized position to a 1024x768 touch. For example, (0.5, 0.1) gives
	/// "touch 512 76.8".
	/// </summary>
	static string Tap(int language)
	{
		Vector2 p = StartScenes.LanguageButton(language);
		return "touch " + (p.x * 1024) + " " + (p.y * 768);
	}

	[Theory]
	[InlineData("touch")]
	[InlineData("controller")]
	[InlineData("keyboard")]
	public void LanguagePickedIsSavedAndHeadphoneScreenLoads(string input)
	{
		Start("languageScreen");
		// The controller is switched on before the wait, so it is present while the scene settles.
		if (input == "controller") Do("joystick on");
		Do("wait 2");
		if (input == "touch") Do(Tap(1));
		if (input == "controller") Do("axis droid_dpad_H 1", "axis droid_dpad_H 0", "key JoystickButton0");
		// Right moves the focus to language 1 and jump confirms it.
		if (input == "keyboard") Do("press dodoRight", "press dodoJump");
		Do("wait 2");
		Assert.Equal(1, PlayerPrefs.GetInt("selectedLanguage"));
		Assert.True(PlayerPrefs.HasKey("cleanPlay"));
		Assert.Equal("headphoneLevel", Level);
	}

	[Fact]
	public void TapOutsideTheButtonsPicksNothing()
	{
		Start("languageScreen");
		// The y of 740 is near the bottom edge, outside every language button.
		Do("wait 2", "touch 512 740", "wait 2");
		Assert.False(PlayerPrefs.HasKey("selectedLanguage"));
		Assert.Equal("languageScreen", Level);
	}

	[Fact]
	public void HeadphoneScreenSpeaksTheChosenLanguageThenOpensTheMenu()
	{
		// Language 6 makes the scene show the Russian line in the Russian font.
		PlayerPrefs.SetInt("selectedLanguage", 6);
		Start("headphoneLevel");
		Do("frame");
		GUIText text = Named<GUIText>("headphonesText");
		Assert.Equal("Лучше играть в наушниках", text.text);
		Assert.Equal("russianFont", text.font.name);
		Do("wait 5.5");
		Assert.Equal("mainMenuLevel", Level);
	}
}
