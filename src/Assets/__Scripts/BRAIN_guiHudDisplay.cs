using UnityEngine;

// This script handles gui hud display
public class BRAIN_guiHudDisplay : MonoBehaviour {
	public bool isPaused; // are we in the pause menu
	public bool visBeforePauseDoorLock; // was the door lock icon set to visable before pause (is any icon/text visiable), needs to track to return to view after pausing and unpausing
	public bool visBeforePauseDoorStats; // was the door stats icon set to visable before pause (is any icon/text visiable), needs to track to return to view after pausing and unpausing
	public GUITexture[] gameGuiHudGuiTextures, GUITextureDPad,pauseMenuGuiTextures;
	public GUIText[] gameGuiHudGuiText,pauseMenuGuiText=new GUIText[6],pauseMenuGuiTextEN,pauseMenuGuiTextFR,pauseMenuGuiTextDE;
	public GUITexture doorLock;
	public GUIText doorLockText;
	public GUIText[] doorLockGuiTextENFRDE=new GUIText[3],doorLockGuiTextUnlockENFRDE=new GUIText[3];
	public Animation doorLockAnimNode;
	public GUITexture doorStats;
	public GUIText doorStatsText;
	private Vector3 pauseMenuButtonGuiOff = new Vector3 (0.215f,0.215f,0.215f);
	private Vector3 pauseMenuButtonGuiOn = new Vector3 (0.254f, 0.254f, 0.254f);
	private Vector3 doorLockButtonGuiOn = new Vector3 (0.23f, 0.23f, 0.23f);
	private Color gameGuiColOn = new Color (0.5f, 0.5f, 0.5f, 0.5f);
	private Color gameGuiColOff = new Color (0.5f, 0.5f, 0.5f, 0.25f);
	private Color doorsTextCol; // the doors text's colour before any dimming
	public bool pauseDoorsButtonEnable;
	public int myLanguageInd;

	/// <summary>
	/// languageIndex must be 0, 1 or 2, since the door lock arrays hold three entries. Each
	/// language array needs at least as many entries as pauseMenuGuiText.
	/// </summary>
	public void languageSetup(int languageIndex){
		myLanguageInd = languageIndex;
		switch(languageIndex){ // load the right menu vars based on indexing
		case 0:
			for(int i = 0; i < pauseMenuGuiText.Length; i++){
				pauseMenuGuiText[i] = pauseMenuGuiTextEN[i];
			}
			break;
		case 1:
			for(int i = 0; i < pauseMenuGuiText.Length; i++){
				pauseMenuGuiText[i] = pauseMenuGuiTextFR[i];
			}
			break;
		case 2:
			for(int i = 0; i < pauseMenuGuiText.Length; i++){
				pauseMenuGuiText[i] = pauseMenuGuiTextDE[i];
			}
			break;
		}
		// The door lock starts with the locked-state text.
		doorLockText = doorLockGuiTextENFRDE [languageIndex];
	}
	public void switchDoorLockGuiText(bool isLocked){
		// This uses the index stored by languageSetup, so that must run first.
		if (isLocked) { // using the right gui text
			doorLockText = doorLockGuiTextUnlockENFRDE [myLanguageInd];
		} else {
			doorLockText = doorLockGuiTextENFRDE [myLanguageInd];
		}
	}
	public void setDoorsIconDisplay(){
		// Color defaults to all zeros, so alpha 0 marks the base colour as not yet captured. If
		// the source alpha were itself 0, it would be read again on every call.
		if (doorsTextCol.a == 0f) { // read once, before the disabled look dims it
			doorsTextCol = pauseMenuGuiTextFR[4].color;
		}
		Color temp = doorsTextCol;
		Color temp2 = temp;
		// The disabled look keeps the base RGB and only sets alpha to 0.5.
		temp2.a = 0.5f;
		if (pauseDoorsButtonEnable) {
			pauseMenuGuiTextures[5].color = gameGuiColOn;
			// All three language copies get the colour, so the doors entry keeps its look after a
			// language change.
			pauseMenuGuiTextEN[4].color = temp;
			pauseMenuGuiTextFR[4].color = temp;
			pauseMenuGuiTextDE[4].color = temp;
		}else{
			pauseMenuGuiTextures[5].color = gameGuiColOff;
			pauseMenuGuiTextEN[4].color = temp2;
			pauseMenuGuiTextFR[4].color = temp2;
			pauseMenuGuiTextDE[4].color = temp2;
		}
	
	}
	/// <summary>
	/// This shows whichever language set languageSetup last copied in.
	/// </summary>
	public void PauseMenuVis(bool turnOn){ // pause menu visability for gui textures text
		for (int i = 0; i < pauseMenuGuiTextures.Length; i++) {
			pauseMenuGuiTextures [i].enabled = turnOn;
		}
		for (int i = 0; i < pauseMenuGuiText.Length; i++) {
			pauseMenuGuiText [i].enabled = turnOn;
		}
	}
	public void gameGuiHudVis(bool turnOn){ // game gui visability for gui textures and text
		for (int i = 0; i < gameGuiHudGuiTextures.Length; i++) {
			gameGuiHudGuiTextures [i].enabled = turnOn;
		}
		for (int i = 0; i < gameGuiHudGuiText.Length; i++) {
			gameGuiHudGuiText [i].enabled = turnOn;
		}
	}
	public void doorStatsHudVis(bool turnOn){ // specific HUD elements visability  - door stats
		doorStats.enabled = turnOn;
		doorStatsText.enabled = turnOn;
	}
	public void doorLockGuiHudVis(bool turnOn){ // specific HUD elements visability - door lock
		doorLock.enabled = turnOn;
		doorLockText.enabled = turnOn;
	}
	public void touchGamePause(){
		if(isPaused){ // are we in pause mode
			gameGuiHudVis (true);
			PauseMenuVis (false);
			if (visBeforePauseDoorLock) {
				doorLockGuiHudVis (true);
			}
			if (visBeforePauseDoorStats) {
				doorStatsHudVis (true);
			}
			isPaused = false; // set to menu mode off
		}else{
			gameGuiHudVis (false);
			PauseMenuVis (true);
			// This must run before the door icons are hidden below, or both would be remembered as
			// hidden and stay off after unpausing.
			visPauseCheck ();
			doorLockGuiHudVis (false);
			doorStatsHudVis (false);
			isPaused = true; // set to menu mode on
		}
	}
	void visPauseCheck(){
		// Only the icons' enabled flags are checked; the text is assumed to match them.
		if (doorLock.enabled == true) {
			visBeforePauseDoorLock = true;
		} else {
			visBeforePauseDoorLock = false;
		}
		if (doorStats.enabled == true) {
			visBeforePauseDoorStats = true;
		} else {
			visBeforePauseDoorStats = false;
		}
	}
	public Color gamePlayButtonTouchOn(){
		return gameGuiColOn;
	}
	public Color gamePlayButtonTouchOff(){
		return gameGuiColOff;
	}
	public Vector3 pauseMenuButtonTouchOn(){
		return pauseMenuButtonGuiOn;
	}
	public Vector3 pauseMenuButtonTouchOff(){
		return pauseMenuButtonGuiOff;
	}
	public Vector3 doorLockButtonTouchOn(){
		return doorLockButtonGuiOn;
	}
}
