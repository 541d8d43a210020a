/*
 * Runs both the credits and the completion screen. Start calls fadeToWhite, schedules the fade
 * overlay's removal 1.5 s later, sends achievementGameComplete when a gameCenterBRAIN is set, and
 * enables either controller or touch input. Each button has three public handlers: down and up
 * only scale the button or recolour the credits link, and the hit handler opens that button's URL
 * or, for menu, leaves for mainMenuLevel. disableFadeGui and enableFadeGui move the fade overlay
 * away and back home around these steps.
 */
using UnityEngine;
using System.Collections;

public class BRAIN_completionScreen : MonoBehaviour {

	public CONTROL_music musicCONTROL;
	public CONTROL_fadeToBlack fadeToBlackCONTROL;

	// touch functions
	public touchFunctions_GUITEXTURE menuTouchFuncs;
	public touchFunctions_GUITEXTURE reviewTouchFuncs;
	public touchFunctions_GUITEXTURE twitterTouchFuncs;
	public touchFunctions_GUITEXTURE facebookTouchFuncs;
	public touchFunctions_GUITEXT creditLinkText;

	// links
	public string reviewURL;
	public string twitterURL;
	public string facebookURL;
	public string creditLinkURL;

	// input type switch
	public input_touch_congratsCredits touchInputScript;
	public input_mfi_congratsCredits mfiInputScript;
	public pickwalk_congratsCredits pickwalkControl;
	bool joystickConnected;
	int connectedJoystickLen;

	// only on the completion screen
	public BRAIN_gameCenterCompletionScreen gameCenterBRAIN;

	// Use this for initialization
	void Start () {

		// fade setup
		fadeToBlackCONTROL.fadeToWhite();
		// Invoke looks the method up by its name as a string, so renaming disableFadeGui or
		// loadMainMenu breaks these delayed calls.
		Invoke("disableFadeGui", 1.5f);

		// game complete achievement
		if (gameCenterBRAIN != null)
		{
			gameCenterBRAIN.SendMessage("achievementGameComplete");
		}

		// input setup
		initialInputSetup();
	}

	void initialInputSetup()
	{
		// Only the first joystick name counts: no names, or an empty first name, leave
		// joystickConnected false and enable touch; a non-empty first name enables controller
		// input and sets a default pickwalk button.
		connectedJoystickLen = Input.GetJoystickNames().Length;

		if (connectedJoystickLen > 0)
		{
			if (Input.GetJoystickNames()[0] == string.Empty) { joystickConnected = false; } else { joystickConnected = true; }
		}

		if (joystickConnected)
		{
			mfiInputScript.enableMfiInput();
			pickwalkControl.setDefaultActiveButton();
		}
		else
		{
			touchInputScript.enableInput();
		}
	}

	// ===========================================================
	// menu button functions
	public void menuOnTouchDown()
	{
		menuTouchFuncs.onTouchDownScale();
	}
	public void menuOnTouchUp()
	{
		menuTouchFuncs.onTouchUpScale();
	}
	public void menuOnTouchUpHit()
	{
		// Both inputs are turned off first so that no further press acts during the 1.5 s fade
		// before mainMenuLevel loads.
		mfiInputScript.disableMfiInput();
		touchInputScript.disableInput();
		// fadeout music
		musicCONTROL.musicFadeout();
		//fadeout display
		enableFadeGui();
		// enableFadeGui has to run first, bringing back the overlay that Start's delayed
		// disableFadeGui hid and moved away.
		fadeToBlackCONTROL.fadeToBlack();
		// level loader
		Invoke("loadMainMenu", 1.5f);
	}

	// ===========================================================
	// review button functions
	public void reviewOnTouchDown()
	{
		reviewTouchFuncs.onTouchDownScale();
	}
	public void reviewOnTouchUp()
	{
		reviewTouchFuncs.onTouchUpScale();
	}
	public void reviewOnTouchUpHit()
	{
		Application.OpenURL(reviewURL);
	}

	// ===========================================================
	// twitter button functions
	public void twitterOnTouchDown()
	{
		twitterTouchFuncs.onTouchDownScale();
	}
	public void twitterOnTouchUp()
	{
		twitterTouchFuncs.onTouchUpScale();
	}
	public void twitterOnTouchUpHit()
	{
		Application.OpenURL(twitterURL);
	}

	// ===========================================================
	// facebook button functions
	public void facebookOnTouchDown()
	{
		facebookTouchFuncs.onTouchDownScale();
	}
	public void facebookOnTouchUp()
	{
		facebookTouchFuncs.onTouchUpScale();
	}
	public void facebookOnTouchUpHit()
	{
		Application.OpenURL(facebookURL);
	}

	// ===========================================================
	// credits link functions
	public void creditLinkOnTouchDown()
	{
		creditLinkText.guiTextSelectCol();
	}
	public void creditLinkOnTouchUp()
	{
		creditLinkText.guiTextDefaultCol();
	}
	public void creditLinkOnTouchUpHit()
	{
		Application.OpenURL(creditLinkURL);
	}

	void disableFadeGui()
	{
		fadeToBlackCONTROL.hideFadeGuiTexture();
		fadeToBlackCONTROL.fadePositionAway();
	}

	void enableFadeGui()
	{
		fadeToBlackCONTROL.showFadeGuiTexture();
		fadeToBlackCONTROL.fadePositionHome();
	}

	void loadMainMenu()
	{
		Application.LoadLevel("mainMenuLevel");
	}
}
