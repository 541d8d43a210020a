using UnityEngine;
using System.Collections;

/// <summary>
/// Shows paired text and image slides one at a time. Continue advances, and the last slide saves
/// the checkpoint and loads the next scene. Input goes either to the touch script or the MFi
/// script, depending on whether a controller is detected.
/// </summary>
public class CONTROL_cutscenes : MonoBehaviour {
	// Index
	private int slideIndex;

	// End of Demo?
	public bool theEnd;

	// Use Loading screen?
	public bool useLoadingScreen;

	// Next Level Name
	public string nextLevelName;

	// Language Index
	public int languageIndex;

	// Touch Functions Scripts
	public touchFunctions_GUITEXT[]cinematicTexts;
	/// <summary>
	/// The slide count comes from cinematicTexts, so cinematicImages needs at least as many
	/// entries.
	/// </summary>
	public touchFunctions_GUITEXTURE[]cinematicImages;
	public touchFunctions_GUITEXT continueText;
	public touchFunctions_GUITEXTURE continuePaper;

	// Length of the array
	private int cinematicGraphicsLen;

	// Paper sounds
	public AudioSource AudioNodePaper;
	public AudioClip[]AudioClipPaper;

	// Static Fade Plane thats fullscreen
	public CONTROL_fadeToBlack fadeToBlackCONTROL;

	// Input Scripts
	public input_touch_cinematics cinematicsTouchInput;
	public input_mfi_cinematics cinematicsMfiInput;
	private int inputIndex;
	private bool joystickConnected;
	// For checking the number of connected MFI's
	public int connectedJoystickLen;

	// Russian font switch
	public Font russianFont;
	// Mfi or Joystick Detection
	private bool joystickDetected;

	// Start
	void Start () {
		// Get the language from the saved preferences
		languageIndex = PlayerPrefs.GetInt("selectedLanguage");

		// Determine length of Tween Special Arrays
		cinematicGraphicsLen = cinematicTexts.Length;

		// Initiase appropriate language
		meinLanguageInitialise();

		// Enable first element (the only text and gui texture active from level start)
		cinematicTexts[0].fadeOn();
		// Only slide 0 is shown here. The others are faded in by frameFadeTimer.
		cinematicImages[0].fadeOn();
		
		// Fade to TRANSPARENT at the beginning
		fadeToWhite();

		// Activate the initial input script
		initialInputSetup();		
	}

	// Next cinematic slide
	private void nextSlide () {
		// Unless we have shown the last image, show next pic, or show level select
		if(slideIndex != (cinematicGraphicsLen - 1)) {
			// Turn off current texture and pic
			cinematicTexts[slideIndex].fadeOff();
			// slideIndex is advanced before frameFadeTimer reads it 1 s later, so the timer fades
			// in the new slide.
			cinematicImages[slideIndex].fadeOff();
			
			// Increase the index
			slideIndex ++;
			
			// Delay in starting the fade-in for the next pic/text
			StartCoroutine(frameFadeTimer());
			
			// Pause input during pic changes
			pauseInputs();
			
			// Open input after delay
			StartCoroutine(nextSlideInputUnPause());
		} else {
			// Final slide reached!
			pauseInputs();
			// Update PlayerPrefs
			setCheckpoint();
			// Fade to Level Select
			fadeToBlack();
		}
	}

	// Delay re-enabling input after a slide change
	IEnumerator nextSlideInputUnPause () {
		// Delay
		yield return new WaitForSeconds(2.0f);
		
		// If there is no MFI...
		if(!joystickConnected) {
			// Input reopens 2 s after a slide change, 1 s after the new slide starts fading in. It
			// goes to whichever input is connected at that moment.
			cinematicsTouchInput.enableInput();
		}

		// If there is an MFI connected...
		if(joystickConnected) {
			cinematicsMfiInput.enableMfiInput();
		}
	}

	// Pause Inputs
	private void pauseInputs () {
		// If there is no MFI...
		if(!joystickConnected) {
			cinematicsTouchInput.disableInput();
		}

		// If there is an MFI connected...
		if(joystickConnected) {
			cinematicsMfiInput.disableMfiInput();
		}
	}

	// Set Checkpoints and Cutscene Index
	private void setCheckpoint () {
		// Save writes the prefs immediately rather than waiting for quit.
		PlayerPrefs.SetString("savedCheckPoint", nextLevelName);
		PlayerPrefs.SetInt("cutSceneIndex", 1);
		PlayerPrefs.Save();
	}

	// Wait till fade
	IEnumerator frameFadeTimer () {
		// Wait till old texts and guitextures have faded out
		yield return new WaitForSeconds(1.0f);
		
		// Turn on nextcinematic images
		cinematicTexts[slideIndex].fadeOn();
		cinematicImages[slideIndex].fadeOn();
	}

	// Reuse the fadeToBlack GUI texture to fade to BLACK
	private void fadeToBlack () {
		// The fade plane is moved back on screen and shown before fading. The scene loads 1.5 s
		// later.
		fadeToBlackCONTROL.fadePositionHome();
		fadeToBlackCONTROL.showFadeGuiTexture();
		fadeToBlackCONTROL.fadeToBlack();
		StartCoroutine(fadeToBlackTimer());
	}

	// fadeToBlackTimer (loads the next scene once the fade is done)
	IEnumerator fadeToBlackTimer () {
		// Wait while fading out
		yield return new WaitForSeconds(1.5f);

		// go to the new level
		if(!theEnd) {
			// theEnd takes precedence over useLoadingScreen.
			if(useLoadingScreen) {
				Application.LoadLevel("loadingScreen");
			} else {
				Application.LoadLevel(nextLevelName);  // go to the next level
			}
		} else {
			Application.LoadLevel("completionLevel");
		}
	}

	// Use a plane that fills the screen as we don't have a cinematic camera...
	// This plane starts as a BLACK texture
	private void fadeToWhite () {
		// The plane starts black. After 1.5 s it is moved away and hidden, and only then is input
		// enabled, so presses during the fade-in are ignored.
		fadeToBlackCONTROL.fadeToWhite();
		StartCoroutine(fadeToWhiteTimer());
	}

	// Timer for teh intial fade to DEFAULT BACKGROUND COLOUR
	IEnumerator fadeToWhiteTimer () {
		// Wait while fading in
		yield return new WaitForSeconds(1.5f);
		
		// Use a plane that fills the screen as we don't have a cinematic camera...
		// Move it off teh screen and hide it untill next time we need it
		fadeToBlackCONTROL.fadePositionAway();
		fadeToBlackCONTROL.hideFadeGuiTexture();
		
		// Enable Input (ignore inputs until fadedtowhite is finished)
		// If there is no MFI...
		if(!joystickConnected) {
			cinematicsTouchInput.enableInput();
		}
		
		// If there is an MFI connected...
		if(joystickConnected) {
			cinematicsMfiInput.enableMfiInput();
		}
	}

	private void paperAudio() {
		// Random.Range's int upper bound is exclusive, so every clip can be picked. The array must
		// not be empty.
		AudioNodePaper.clip = AudioClipPaper[Random.Range(0, AudioClipPaper.Length)];
		AudioNodePaper.Play();
	}

	// THE CONTINUE BUTTON PAPER
	public void continueOnTouchDown () {
		// Also called to show the highlighted colour when a controller is in use, since there is
		// no touch to press the button.
		continuePaper.onTouchDownScale();
		continueText.guiTextSelectCol();
	}

	public void continueOnTouchUp () {
		continuePaper.onTouchUpScale();
		continueText.guiTextDefaultCol();
	}

	/// <summary>
	/// nextSlide pauses input at once, so extra taps during a transition do nothing.
	/// </summary>
	public void continueOnTouchUpHit () {
		paperAudio();
		nextSlide();
	}

	/////////////////////////////////////////
	//// ENABLING AND DISABLING SCRIPTS /////
	/////////////////////////////////////////
	
	////// TOUCH input script
	// Feedback To TOUCH INPUT script
	// Used for enabling TOUCH input script accross multiple scripts
	private void enableTouchInputScript () {
		// Toggles the component itself. This is separate from the script's own enableInput and
		// disableInput calls.
		cinematicsTouchInput.enabled = true;
	}
	
	// Used for disabling TOUCH input script accross multiple scripts
	private void disableTouchInputScript () {
		cinematicsTouchInput.enabled = false;
	}
	
	////// MFI input script
	// Feedback To MFI script
	// Used for enabling MFI input script accross multiple scripts
	private void enableMfiInputScript () {
		cinematicsMfiInput.enabled = true;
	}
	
	// Used for disabling MFI input script accross multiple scripts
	private void disableMfiInputScript () {
		cinematicsMfiInput.enabled = false;
	}

	// Turn on the current language
	private void meinLanguageInitialise () {
		// English Texts
		if(languageIndex == 0) {
			// GetInt returns 0 when the key is missing, so English is the default. Values outside
			// 0 to 9 leave the texts unchanged.
			for(int e = 0; e < cinematicGraphicsLen; e++) {
				cinematicTexts[e].languageEnglish();
			}
			
			continueText.languageEnglish();
		
		// French Texts
		} else if(languageIndex == 1) {
			for(int e = 0; e < cinematicGraphicsLen; e++) {
				cinematicTexts[e].languageFrench();
			}
			
			continueText.languageFrench();
		
		// German Texts
		} else if(languageIndex == 2) {
			for(int e = 0; e < cinematicGraphicsLen; e++) {
				cinematicTexts[e].languageGerman();
			}
			
			continueText.languageGerman();
		
		// Spanish Texts
		} else if(languageIndex == 3) {
			for(int e = 0; e < cinematicGraphicsLen; e++) {
				cinematicTexts[e].languageSpanish();
			}
			
			continueText.languageSpanish();
		
		// Italian Texts
		} else if(languageIndex == 4) {
			for(int e = 0; e < cinematicGraphicsLen; e++) {
				cinematicTexts[e].languageItalian();
			}
			
			continueText.languageItalian();
		
		// Portuguese Texts
		} else if(languageIndex == 5) {
			for(int e = 0; e < cinematicGraphicsLen; e++) {
				cinematicTexts[e].languagePortuguese();
			}
			
			continueText.languagePortuguese();
		
		// Russian Texts
		} else if(languageIndex == 6) {
			for(int e = 0; e < cinematicGraphicsLen; e++) {
			
				// The font is switched before the Russian text is applied.
				cinematicTexts[e].switchFont(russianFont);

				cinematicTexts[e].languageRussian();
			}
			
			continueText.switchFont(russianFont);
				
			continueText.languageRussian();
	
		// Chinese Texts
		} else if(languageIndex == 7) {
			for(int e = 0; e < cinematicGraphicsLen; e++) {
				cinematicTexts[e].languageChinese();
			}
			
			continueText.languageChinese();
		
		// Japanese Texts
		} else if(languageIndex == 8) {
			for(int e = 0; e < cinematicGraphicsLen; e++) {
				cinematicTexts[e].languageJapanese();
			}
			
			continueText.languageJapanese();
		
		// Korean Texts
		} else if(languageIndex == 9) {
			for(int e = 0; e < cinematicGraphicsLen; e++) {
				cinematicTexts[e].languageKorean();
			}
			
			continueText.languageKorean();
		}
	}

	// Intialise the mfi or joystick setup first load of Gameplay scene
	private void initialInputSetup () {
		// Only the first joystick name is checked, and an empty string there counts as no
		// controller. The result is always 0 or 1, so default never runs.
		inputIndex = Input.GetJoystickNames().Length;
		
		if(inputIndex > 0) {
			if(Input.GetJoystickNames()[0] == string.Empty) {
				inputIndex = 0;
			} else {
				inputIndex = 1;
			}
		}

		switch(inputIndex) {
			case 0 : // No MFI or Joystick Connected
				enableTouchInputScript();
				joystickConnected = false;
				enableTouchInputScript();
				break;
				
			case 1 : // MFi or Joystick connected
				// Setting this first means mfiConnectionCheck sees no change on its first pass and
				// does not switch again.
				joystickConnected = true; // so that OUR in-game input script manager can be deactivated firstly
				enableMfiInputScript(); 
				// Show colour of the current continue button
				continueOnTouchDown ();
				break;
				
			default:
				break;
		}

		// Now continuously check for connected inputs
		StartCoroutine(mfiConnectionCheck());
	}

	// Continuall check for mfi or joytsick s connected!
	IEnumerator mfiConnectionCheck () {
		// Polls every second for the life of this object. Scripts are switched only when the
		// detected state differs from joystickConnected.
		while(true) {
			connectedJoystickLen = Input.GetJoystickNames().Length;

			if(connectedJoystickLen > 0) {
				if(Input.GetJoystickNames()[0] == string.Empty) {
					joystickDetected = false;
				} else {
					joystickDetected = true;
				}
			} else {
				joystickDetected = false;
			}
			
			if(joystickDetected) {
				if(!joystickConnected) {
					joystickConnected = true;
					disableTouchInputScript();
					enableMfiInputScript();
					cinematicsMfiInput.enableMfiInput();
					continueOnTouchDown ();
				} 
			} else { // No joystick
				if(joystickConnected) {
					joystickConnected = false;
					disableMfiInputScript();
					enableTouchInputScript();
					cinematicsTouchInput.enableInput();
					// Resets the continue button colour that was highlighted for the controller.
					continueOnTouchUp ();
				} 
			}
			
			// Check every second
			yield return new WaitForSeconds (1.0f);
		}
	}
}
