/*
 * Drives the costume room's HUD. On start it shows the continue button if a saved flag asks for
 * it, fades the scene in, and picks touch or controller (MFi) input depending on whether the first
 * reported joystick name is non-empty. A coroutine then polls once a second and swaps the input
 * scripts whenever a controller appears or disappears. The menu and continue hit handlers pause
 * controller input, choose the scene to load, and fade both picture and music out. After 1.5
 * seconds the timer saves the costume prefs, clears the continue flag and loads that scene.
 */
using UnityEngine;
using System.Collections;

public class GUI_HUD_costumeTouchBrain : MonoBehaviour {
	
	public BRAIN_dodoCostumeLevel dodoCostumeLevel;
	/// <summary>
	/// Set only by menuButtonOnTouchUpHit or continueOnTouchUpHit and read by fadeToBlackTimer, so
	/// fadeToBlack has to follow one of those hit handlers.
	/// </summary>
	private string levelToLoad;
	
	public CONTROL_music musicCONTROL;
	public CONTROL_fadeToBlack fadeToBlackCONTROL;
	
	public touchFunctions_GUITEXTURE menuFuncs;
	public touchFunctions_GUITEXTURE continueFuncs;
	public touchFunctions_GUITEXTURE hatFuncs;
	
	public touchFunctions_GUITEXT continueTextFuncs;
	public touchFunctions_GUITEXT menuTextFuncs;
	
	private int inputModeIndex;
	
	public input_touch_costumeRoom touchInputScript;
	public input_mfi_costumeRoom mfiInputScript;
	public pickwalk_costumeRoom costumePickwalker;
	
	/// <summary>
	/// Collapsed by initialInputSetup to 0 for touch or 1 for controller.
	/// </summary>
	private int inputIndex;
	/// <summary>
	/// Records which scheme is active so the polling loop swaps scripts only when detection
	/// changes, not on every tick.
	/// </summary>
	private bool joystickConnected;
	private int connectedJoysticks;
	private bool useContinue;
	private bool joystickDetected;
	
	
	void Start () {
		// The continue button stays hidden unless the flag is exactly 1; fadeToBlackTimer resets
		// it to 0 before leaving the scene.
		if (PlayerPrefs.HasKey("useContinueButton") && PlayerPrefs.GetInt("useContinueButton") == 1){
			continueTextFuncs.guiTextEnable();
			continueFuncs.guiVisOn();
			useContinue = true;
		}
		fadeToWhite();
		initialInputSetup();
	}
	
	void initialInputSetup() {
		inputIndex = Input.GetJoystickNames().Length;
		if(inputIndex > 0) {
			// A non-empty name array whose first entry is empty counts as no controller: names
			// {""} give 0 and {"pad"} give 1.
			if(Input.GetJoystickNames()[0] == string.Empty){
				inputIndex = 0;
			} else {
				inputIndex = 1;				
			}
		}
		switch(inputIndex) {
			case 0:
				//touch
				joystickConnected = false;
				touchInputScript.enabled = true;
				touchInputScript.setContinueButtonStatus(useContinue);
				// Input starts paused and is released after 1.5 seconds, the same wait
				// fadeToWhiteTimer uses for the fade-in.
				Invoke("touchInputUnPause", 1.5f);
			break;
			case 1:
				//MFi
				joystickConnected = true;
				mfiInputScript.enabled = true;
				if(useContinue){
					// With the continue button shown the pickwalker starts on page 1; in both
					// cases button 1 is made active.
					costumePickwalker.setPageIndex(1);
				}
				costumePickwalker.setActiveButton(1);
				Invoke("mfiInputUnPause", 1.5f);
			break;
			default:
			break;
		}
		
		// Started once from here and loops for this component's whole life.
		StartCoroutine(inputConnectionCheck());
	}
	
	void touchInputUnPause(){
		touchInputScript.unpauseTouch();
	}
	
	void touchInputPause(){
		touchInputScript.pauseTouch();
	}
	
	void mfiInputUnPause(){
		mfiInputScript.unPauseMfi();
	}
	void mfiInputPause(){
		mfiInputScript.pauseMfi();
	}
	
	IEnumerator inputConnectionCheck() {
		while(true){
			connectedJoysticks = Input.GetJoystickNames().Length;
			if(connectedJoysticks > 0) {
				if(Input.GetJoystickNames()[0] == string.Empty){
					joystickDetected = false;
				} else {
					joystickDetected = true;				
				}
			} else {
				joystickDetected = false;
			}
			// Switching to controller repeats the startup controller setup but unpauses at once
			// instead of after a delay.
			if(joystickDetected){
				if(joystickConnected){
					//nothing
				} else {
					joystickConnected = true;
					//switch to MFi
					touchInputScript.enabled = false;
					mfiInputScript.enabled = true;
					mfiInputUnPause();
					if(useContinue){
						costumePickwalker.setPageIndex(1);
					}
					costumePickwalker.setActiveButton(1);
				}
			} else {
				if(joystickConnected){
					joystickConnected = false;
					//switch to Touch
					mfiInputScript.enabled = false;
					// Puts the menu, continue and hat visuals back in their released state so
					// nothing stays highlighted when touch takes over.
					menuButtonOnTouchUp();
					continueOnTouchUp();
					hatOnTouchUp();
					hatOnTouchUpCol();
					touchInputScript.enabled = true;
					touchInputScript.setContinueButtonStatus(useContinue);
					touchInputUnPause();
				}
			}
			yield return new WaitForSeconds(1.0f);
		}
	}
	
	void fadeToBlack () {
		fadeToBlackCONTROL.showFadeGuiTexture();
		fadeToBlackCONTROL.fadePositionHome();
		fadeToBlackCONTROL.fadeToBlack();
		StartCoroutine(fadeToBlackTimer());
	}
	
	IEnumerator fadeToBlackTimer () {
		//wait till after fade
		yield return new WaitForSeconds(1.5f);
		dodoCostumeLevel.setSavePrefs();
		// Cleared so the continue button is hidden next time unless something sets the flag again.
		PlayerPrefs.SetInt("useContinueButton", 0);
		PlayerPrefs.Save();
		Application.LoadLevel(levelToLoad);
	}
	
	void fadeToWhite () {
		fadeToBlackCONTROL.fadeToWhite();
		StartCoroutine(fadeToWhiteTimer());
	}
	
	IEnumerator fadeToWhiteTimer () {
		//wait till after fade
		yield return new WaitForSeconds(1.5f);
		fadeToBlackCONTROL.hideFadeGuiTexture();
		fadeToBlackCONTROL.fadePositionAway();
	}
	
	// TOUCH FUNCTIONS
	
	//return button funcs
	public void menuButtonOnTouchDown () {
		menuFuncs.onTouchDownScale();
		menuTextFuncs.guiTextSelectCol();
	}
	public void menuButtonOnTouchUp () {
		menuFuncs.onTouchUpScale();
		menuTextFuncs.guiTextDefaultCol();
	}
	public void menuButtonOnTouchUpHit() {
		disableMFI();
		levelToLoad = "mainMenuLevel";
		fadeToBlack();
		musicCONTROL.musicFadeout();
	}
	
	//continue button funcs
	public void continueOnTouchDown () {
		continueFuncs.onTouchDownScale();
		continueTextFuncs.guiTextSelectCol();
	}
	public void continueOnTouchUp () {
		continueFuncs.onTouchUpScale();
		continueTextFuncs.guiTextDefaultCol();
	}
	
	public void continueOnTouchUpHit() {
		disableMFI();
		levelToLoad = "loadingScreen";
		fadeToBlack();
		musicCONTROL.musicFadeout();
	}
	
	//hat button funcs
	public void hatOnTouchDown () {
		hatFuncs.onTouchDownScale();
	}
	public void hatOnTouchUp () {
		hatFuncs.onTouchUpScale();
	}
	public void hatOnTouchDownCol () {
		hatFuncs.onTouchDownCol();
	}
	public void hatOnTouchUpCol () {
		hatFuncs.onTouchUpCol();
	}
	
	/// <summary>
	/// Pauses controller input only when it is the active scheme; touch input is left alone.
	/// </summary>
	private void disableMFI(){
		if(joystickConnected){
			mfiInputScript.pauseMfi();
		}
	}
}
