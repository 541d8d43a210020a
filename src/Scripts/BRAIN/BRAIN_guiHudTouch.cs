/*
 * Runs the in-level HUD: it turns touch events on the on-screen buttons into player actions and
 * game-state calls, shows and hides the gameplay, pause, options and mfi options widgets, and
 * swaps between the touch and mfi input scripts as controllers come and go. Start picks the first
 * input scheme from Input.GetJoystickNames, loads the matching setup, then starts a coroutine that
 * calls joyStickChecker once a second. pauseGameState and unPauseGameState swap that coroutine for
 * an every-frame one and back. modeGameplayIndex (0 play, 1 pause menu, 2 options, as the handlers
 * set it) and inputIndex are the shared state that the switch, disable and cleanup paths read.
 * Touch icon positions and mfi key labels persist in PlayerPrefs: they are loaded during setup and
 * saved when options are accepted.
 */
using UnityEngine;
using System.Collections;

public class BRAIN_guiHudTouch : MonoBehaviour {

	/// <summary>
	/// Player controller found by tag in Awake; it receives the jump, attack and walk calls.
	/// </summary>
	BRAIN_dodo dodoBRAIN;
	/// <summary>
	/// Game state component found by tag; it supplies inDoorRoom and takes the pause, checkpoint
	/// and level-exit calls.
	/// </summary>
	BRAIN_state stateBRAIN;
	public TRIGGER_doorLock doorLockTrigger;
	/// <summary>
	/// Gates doorsTouchUpHit; doorsPauseIconEnable and doorsPauseIconDisable set it together with
	/// the button's look.
	/// </summary>
	public bool useDoorRoomPauseButton;
	/// <summary>
	/// Horizontal move value, always -1, 0 or 1, written only by the three move output methods.
	/// </summary>
	public float touchPadInput;

	void Awake () {
		// FindWithTag returns null when nothing carries the tag, so GetComponent would throw here;
		// both tagged objects must exist when this Awake runs.
		dodoBRAIN = GameObject.FindWithTag("CharCtrl_dodo").GetComponent<BRAIN_dodo>();
		stateBRAIN = GameObject.FindWithTag("BRAIN_game").GetComponent<BRAIN_state>();	
		// Starting in the door room greys out the doors pause button and makes it inert.
		if (stateBRAIN.inDoorRoom) {
			doorsPauseIconDisable();
		}
	}

	///----------------------------------------------------
	///						VARIABLES
	///----------------------------------------------------

	//Holds all the various scripts that handle the gui
	public touchFunctions_GUITEXTURE dPadLeftTouchFuncs;
	public touchFunctions_GUITEXTURE dPadRightTouchFuncs;
	public touchFunctions_GUITEXTURE jumpTouchFuncs;
	public touchFunctions_GUITEXTURE attackTouchFuncs;
	
	/// <summary>
	/// Pause menu widgets. Each paper texture below has a matching text entry further down, and the
	/// show and hide helpers always switch them in pairs.
	/// </summary>
	public touchFunctions_GUITEXTURE pauseTouchFuncs;
	public touchFunctions_GUITEXTURE resumeTouchFuncs;
	public touchFunctions_GUITEXTURE restartTouchFuncs;
	public touchFunctions_GUITEXTURE mainMenuTouchFuncs;
	public touchFunctions_GUITEXTURE doorsTouchFuncs;
	public touchFunctions_GUITEXTURE pauseBannerTouchFuncs;
	public touchFunctions_GUITEXTURE optionsTouchFuncs;
	public touchFunctions_GUITEXTURE doorLockTouchFuncs;
	
	public touchFunctions_GUITEXT pauseBannerTextFuncs;
	public touchFunctions_GUITEXT resumeTextFuncs;
	public touchFunctions_GUITEXT restartTextFuncs;
	public touchFunctions_GUITEXT menuTextFuncs;
	public touchFunctions_GUITEXT doorsTextFuncs;
	public touchFunctions_GUITEXT optionsTextFuncs;
	
	/// <summary>
	/// Widgets of the touch options screen, where the four gameplay icons can be dragged to new
	/// places.
	/// </summary>
	public touchFunctions_GUITEXTURE acceptGuiFuncs;
	public touchFunctions_GUITEXTURE resetGuiFuncs;
	public touchFunctions_GUITEXT acceptTextFuncs;
	public touchFunctions_GUITEXT resetTextFuncs;
	public touchFunctions_GUITEXTURE optionsMenuPaperFuncs;
	public touchFunctions_GUITEXT optionsMenuTextFuncs;
	
	/// <summary>
	/// Always-on status HUD plus the pause overlay. hidePauseGUI does not touch pauseOverlayFuncs,
	/// so the overlay stays up behind the options screen.
	/// </summary>
	public touchFunctions_GUITEXTURE healthGuiFuncs;
	public touchFunctions_GUITEXTURE eggGuiFuncs;
	public touchFunctions_GUITEXT eggTextFuncs;
	public touchFunctions_GUITEXTURE pauseOverlayFuncs;
	
	//SUPERHACK TO PREVENT ERROR...
	//THE INPUT.GETJOYSTICKNAMES()[0] ARRAY MAKES AN ERROR WHEN NO CONTROLLER CONNECTED
	public bool useDoorLock;
	/// <summary>
	/// Which input script disableInputs forwards to: 0 touch, 1 mfi, 2 keyboard. Start and
	/// joyStickChecker write it.
	/// </summary>
	int inputIndex;
	
	///////
	//Scripts with input control over gameplay
	public input_touch_gameplay gameplayTouchInput;
	/// <summary>
	/// Enabled only while a joystick is treated as connected; enableMfiInputScript and
	/// superDisableInput toggle it.
	/// </summary>
	public input_mfi_gameplay gameplayMfiInput;
	public input_keyboard_gameplay gameplayKeyboardInput; //inactive,can use mouse for options
	
	//used to handle switching between systems and to adjust gui controls
	public Transform gameplayIconParentTransform;
	/// <summary>
	/// Current icon positions, local to gameplayIconParentTransform. They come from prefs or the
	/// scene in loadTouchSetup and are recaptured and saved in acceptTouchUpHit.
	/// </summary>
	Vector3 dPadLeftIconPosition;
	Vector3 dPadRightIconPosition;
	Vector3 jumpIconPosition;
	Vector3 smashIconPosition;
	/// <summary>
	/// Positions that resetTouchUpHit snaps the icons back to; they are assigned from outside this
	/// class.
	/// </summary>
	public Vector3 dPadLeftIconDefaultPos;
	public Vector3 dPadRightIconDefaultPos;
	public Vector3 jumpIconDefaultPos;
	public Vector3 smashIconDefaultPos;
	
	
	//MFI GAME OPTIONS VARIABLES
	//MFI Options GUI is stored in 2 groups
	//FIRST thing is to set event Triggers EXACTLY like the 
	//main playerGui Options Triggers
	public touchFunctions_GUITEXTURE mfiOptionsAcceptPaperFuncs;
	public touchFunctions_GUITEXT mfiOptionsAcceptTextFuncs;
	
	/// <summary>
	/// Each mfi options row is a paper texture plus text; the Key pairs show the bound button label
	/// and are saved under the mfiKey pref strings.
	/// </summary>
	public touchFunctions_GUITEXTURE mfiOptionsResetPaperFuncs;
	public touchFunctions_GUITEXT mfiOptionsResetTextFuncs;
	
	
	public touchFunctions_GUITEXTURE mfiOptionsJumpPaperFuncs;
	public touchFunctions_GUITEXT mfiOptionsJumpTextFuncs;
	public touchFunctions_GUITEXTURE mfiOptionsJumpKeyPaperFuncs;
	public touchFunctions_GUITEXT mfiOptionsJumpKeyTextFuncs;
	public touchFunctions_GUITEXTURE mfiOptionsSmashPaperFuncs;
	public touchFunctions_GUITEXT mfiOptionsSmashTextFuncs;
	public touchFunctions_GUITEXTURE mfiOptionsSmashKeyPaperFuncs;
	public touchFunctions_GUITEXT mfiOptionsSmashKeyTextFuncs;
	
	public touchFunctions_GUITEXTURE mfiOptionsWalkPaperFuncs;
	public touchFunctions_GUITEXT mfiOptionsWalkTextFuncs;
	public touchFunctions_GUITEXTURE mfiOptionsWalkKeyPaperFuncs;
	public touchFunctions_GUITEXT mfiOptionsWalkKeyTextFuncs;
	public touchFunctions_GUITEXTURE mfiOptionsDoorPaperFuncs;
	public touchFunctions_GUITEXT mfiOptionsDoorTextFuncs;
	public touchFunctions_GUITEXTURE mfiOptionsDoorKeyPaperFuncs;
	public touchFunctions_GUITEXT mfiOptionsDoorKeyTextFuncs;
	
	/// <summary>
	/// This row's label is defaulted from pickwalkerGameplay.mfiDpadTextName after a short delay
	/// and saved as mfiKeyDpadText.
	/// </summary>
	public touchFunctions_GUITEXTURE mfiOptionsDpadJoyPaperFuncs;
	public touchFunctions_GUITEXT mfiOptionsDpadJoyTextFuncs;
	
	//then create array to hold all the MFI Gameplay Icons at bottom
	//point to all the icons Transform.Scale + Texture pics
	public touchFunctions_GUITEXTURE[] mfiOptionsGameplayIcons;
	
	
	///----------------------------------------------------
	///						FUNCTIONS
	///----------------------------------------------------
	
	//MY HACK ATTACK TO PREVENT BUGS!!!
	//MFI overwrites	
	bool joystickConnected;
	/// <summary>
	/// Controller count from the latest poll. joystickConnected, declared just above, keeps the
	/// state between polls, so joyStickChecker acts only when the state changes.
	/// </summary>
	int connectedJoysticks;
	
	//donno if i should use THIS or BRAIN_gamePlay for this
	public bool atTheDoor;
	/// <summary>
	/// Cleans up mfi highlight and options state when switching back to touch.
	/// </summary>
	public pickwalk_gameplay pickwalkerGameplay;
	
	/// <summary>
	/// Current screen mode that the switch handlers pass to the input scripts.
	/// </summary>
	int modeGameplayIndex;
	
	/// <summary>
	/// Every mode change in this class goes through this setter.
	/// </summary>
	void changeModeGameplayIndex(int neuIndex){
		modeGameplayIndex = neuIndex;
	}
	
	//MFI OVERWRITES GENERAL CONTROLS.
	IEnumerator checkJoystickControllers(){
		// Gameplay poll, one check per second. It is started and stopped by its string name, so
		// the names in StartCoroutine and StopCoroutine must match exactly.
		while (true){ //forever	
			joyStickChecker();
			yield return new WaitForSeconds(1f);
		}
	}
	
	/// <summary>
	/// Paused poll, one check per frame via yield return null; unPauseGameState swaps it back for
	/// the one-second version.
	/// </summary>
	IEnumerator checkJoystickControllersPAUSED(){
		while (true){ //forever	
			joyStickChecker();
			yield return null;
		}
	}
	
	/// <summary>
	/// Result of the current poll, compared against joystickConnected to spot a change.
	/// </summary>
	bool joystickDetected;
	void joyStickChecker(){
		
		// A list whose first name is empty counts as no controller. For example, [""] has length 1
		// but leaves joystickDetected false, while ["pad"] sets it true.
		connectedJoysticks = Input.GetJoystickNames().Length;
		if (connectedJoysticks > 0){		
			if(Input.GetJoystickNames()[0] == string.Empty){
				joystickDetected = false;	
			}
			else{
				joystickDetected = true;
			}
		}
		else{
			joystickDetected = false;
		}
		
		//if just got a controller
		if (joystickDetected){
			// Still connected since the last poll: nothing to do.
			if (joystickConnected == true){				
				return;
			}
			else {
				// Switching to the joystick. preventTouchOptionsDamage may run acceptTouchUpHit,
				// which sets the mode to 1, so when leaving the options screen switchingToMFI gets
				// 1 rather than 2.
				joystickConnected = true;
				inputIndex = 1;
				preventTouchOptionsDamage();	
				enableTouchInputScript(false);
				// Hides the touch buttons, the pause button included.
				hideGameplayGUI();
			
				loadMfiSetup();
			
				gameplayMfiInput.switchingToMFI(modeGameplayIndex);
			}
		}
		else {
			if (joystickConnected == true){	
				// Switching back to touch: close mfi options if open, turn off the mfi script and
				// clear pickwalk highlights before loading touch.
				joystickConnected = false;
				inputIndex = 0;
				preventMfiOptionsDamage();
				enableMfiInputScript(false);
				pickwalkerGameplay.resetAllActives();
			
				// Touch buttons come back only in play mode; on the pause or options screen they
				// stay hidden until resume shows the HUD.
				if (modeGameplayIndex == 0){
					showGameplayGUI();
				}
			
				loadTouchSetup();
				gameplayTouchInput.changeInputIndex(modeGameplayIndex);	
			}
			else{
				return;
			}
		}
	}
	
	//Prevents input.GetButton getting stuck during runtime when switching
	//to MFI mid-execution. BUG RELATED TO MFI COMING IN.
	void preventTouchOptionsDamage(){
		// Only the options mode needs handling. acceptTouchUpHit saves and reparents the icons and
		// goes back to the pause menu, so no drag state is left open.
		switch (modeGameplayIndex){
		case 2: //options menu
			acceptTouchUpHit();
			break;
		}
	}
	
	/// <summary>
	/// The mfi counterpart: restore the option labels and accept them through the pickwalker before
	/// the mfi script is turned off.
	/// </summary>
	void preventMfiOptionsDamage(){
		switch (modeGameplayIndex){
		case 2: //options menu
			pickwalkerGameplay.resetMfiOptionsText();
			pickwalkerGameplay.acceptMfiOptions();
			break;
		}
	}
	
	
	void Start () {
		// Mode 0 is set first so the touch script below gets index 0.
		changeModeGameplayIndex(0);
		// Same empty-name test as joyStickChecker, but folded into inputIndex. For example, two
		// named pads give a length of 2, then 1; no pads give 0.
		inputIndex = Input.GetJoystickNames().Length;
		//check for error in getting names
		if (inputIndex > 0){	
			if(Input.GetJoystickNames()[0] == string.Empty){
				inputIndex = 0;	
			}
			else{
				inputIndex = 1;
			}
		}
		
		// After the block above inputIndex can only be 0 or 1, so the default branch is never
		// reached here.
		switch (inputIndex){
		case 0:
			loadTouchSetup();
			gameplayTouchInput.changeInputIndex(modeGameplayIndex);
			break;
		case 1:
			// Starting with a joystick: load mfi, hide the touch buttons and set
			// joystickConnected, so the first poll sees no change.
			loadMfiSetup();
			hideGameplayGUI();
			joystickConnected = true;
			break;
		default:
			break;					
		}
		
		//MFI launch to check for joystick existances
		StartCoroutine("checkJoystickControllers");
	}
	
	/// <summary>
	/// The dpadLeftGamePosX key stands for the whole set of twelve keys; acceptTouchUpHit always
	/// writes all twelve together. Without it, the icons keep their scene positions.
	/// </summary>
	void loadTouchSetup(){
		enableTouchInputScript(true);
		if (PlayerPrefs.HasKey("dpadLeftGamePosX")){
			getDpadLeftIconPositionPrefs();
			getDpadRightIconPositionPrefs();
			getJumpIconPositionPrefs();
			getSmashIconPositionPrefs();
		}
		else{
			dPadLeftIconPosition = dPadLeftTouchFuncs.getLocalPosition();
			dPadRightIconPosition = dPadRightTouchFuncs.getLocalPosition();
			jumpIconPosition = jumpTouchFuncs.getLocalPosition();
			smashIconPosition = attackTouchFuncs.getLocalPosition();
		}

		//this automatically stores positions for each
		dPadLeftTouchFuncs.guiTextureLocalPos(dPadLeftIconPosition);
		dPadRightTouchFuncs.guiTextureLocalPos(dPadRightIconPosition);
		jumpTouchFuncs.guiTextureLocalPos(jumpIconPosition);
	attackTouchFuncs.guiTextureLocalPos(smashIconPosition);
		
	}
	
	void loadMfiSetup(){
		enableMfiInputScript(true);
		
		// mfiKeyJumpText stands for the saved set of labels; without it the defaults are shown
		// instead.
		if (!PlayerPrefs.HasKey("mfiKeyJumpText")){
			setDefaultMfiOptionsTextGui();
		}
		else{
			getMfiOptionsTextGuiPrefs();
		}
	}
	
	/// <summary>
	/// Toggling enabled stops or resumes that MonoBehaviour's Update callbacks.
	/// </summary>
	void enableTouchInputScript(bool enableDisable){
		gameplayTouchInput.enabled = enableDisable;
	}
	
	void enableMfiInputScript(bool enableDisable){
		gameplayMfiInput.enabled = enableDisable;
	}
	
	
	
	//PLAY INPUT
	//--------------------------------------------------------------
	//for PICKWALKER GUI CONTROLS
	public void dPadLeftTouchDown(){
		// Tint first, then movement: touchPadInput becomes -1 and stays there until
		// dpadResetMovement.
		dPadLeftTouchFuncs.onTouchDownCol();
		moveLeftOutput();
	}
	
	public void dPadRightTouchDown(){
		dPadRightTouchFuncs.onTouchDownCol();
		moveRightOutput();
	}
	
	/// <summary>
	/// Release only restores the tint; movement is cleared only through dpadResetMovement.
	/// </summary>
	public void dPadLeftTouchUp(){
		dPadLeftTouchFuncs.onTouchUpCol();
	}
	
	public void dPadRightTouchUp(){
		dPadRightTouchFuncs.onTouchUpCol();
	}
	
	public void dpadResetMovement(){
		moveOutputReset();
	}
	
	public void jumpTouchDown(){
		jumpTouchFuncs.onTouchDownCol();
		// Jump fires once per press; holding does nothing more here.
		jumpOutput();
	}
	
	public void jumpTouchUp(){
		jumpTouchFuncs.onTouchUpCol();
	}
	
	public void attackTouchDown(){
		attackTouchFuncs.onTouchDownCol();
		smashOutput();
	}

	public void attackTouchUp(){
		attackTouchFuncs.onTouchUpCol();
	}
	
	
	//PauseScreen Options 
	//--------------------------------------------------------------
	//hit the resume
	public void pauseTouchDown(){
		// Only tints the button; the actual pause is the separate pauseGameState call.
		pauseTouchFuncs.onTouchDownCol();
	}
	
	public void pauseTouchUp(){
		pauseTouchFuncs.onTouchUpCol();
	}
	
	public void resumeTouchDown(){
		// Menu buttons share one pattern: down scales and highlights, up restores, and UpHit
		// performs the action.
		resumeTouchFuncs.onTouchDownScale();
		resumeTextFuncs.guiTextSelectCol();
	}
	
	public void resumeTouchUp(){
		resumeTouchFuncs.onTouchUpScale();
		resumeTextFuncs.guiTextDefaultCol();
	}
	
	public void resumeTouchUpHit(){
		// unPauseGameState sets mode 0 and swaps the poll coroutine. The HUD then returns, and the
		// pause widgets and overlay go away.
		unPauseGameState();
		
		showHealthEggsGUI();
		hidePauseGUI();
		pauseOverlayFuncs.guiVisOff();
		
		changeModeGameplayIndex(0);
		// The mfi script keeps its own mode, so it is told about the return to play.
		gameplayMfiInput.gameModeIndex(0);
	}
	
	//hit the restart
	public void restartTouchDown(){
		restartTouchFuncs.onTouchDownScale();
		restartTextFuncs.guiTextSelectCol();
	}
	
	public void restartTouchUp(){
		restartTouchFuncs.onTouchUpScale();
		restartTextFuncs.guiTextDefaultCol();
	}
	
	public void restartTouchUpHit(){
		// Turns off whichever input script is active before leaving the level.
		superDisableInput();
		// restart, menu and doors each pass their own exitLoad code: 2, 3 and 4.
		stateBRAIN.exitLoad(2);
	}

	//hit the main menu
	public void menuTouchDown(){
		mainMenuTouchFuncs.onTouchDownScale();
		menuTextFuncs.guiTextSelectCol();
	}
	
	public void menuTouchUp(){
		mainMenuTouchFuncs.onTouchUpScale();
		menuTextFuncs.guiTextDefaultCol();
	}
	
	public void menuTouchUpHit(){
		superDisableInput();
		stateBRAIN.exitLoad(3);
	}

	//hit the doors
	public void doorsTouchDown(){
		doorsTouchFuncs.onTouchDownScale();
		doorsTextFuncs.guiTextSelectCol();
	}
	
	public void doorsTouchUp(){
		doorsTouchFuncs.onTouchUpScale();
		doorsTextFuncs.guiTextDefaultCol();
	}
	
	public void doorsTouchUpHit(){
		// Does nothing while the button is greyed out.
		if (useDoorRoomPauseButton == true){
			superDisableInput();
			// The checkpoint is set before exitLoad so the load that follows can use it.
			stateBRAIN.setCurrentLevelCheckPoint("doorRoomLevel1");
			stateBRAIN.exitLoad(4);
		}
	}
	
	//hit the options for CONTROLS
	public void optionsTouchDown(){
		optionsTouchFuncs.onTouchDownScale();
		optionsTextFuncs.guiTextSelectCol();
	}
	
	public void optionsTouchUp(){
		optionsTouchFuncs.onTouchUpScale();
		optionsTextFuncs.guiTextDefaultCol();
	}
	
	public void optionsTouchUpHit(){
		// Options mode: show the four gameplay icons in their down tint over the options paper,
		// hide the pause menu, then unparent the icons so they can be dragged.
		changeModeGameplayIndex(2);
		
		dPadLeftTouchFuncs.guiVisOn();
		dPadRightTouchFuncs.guiVisOn();
		jumpTouchFuncs.guiVisOn();
		attackTouchFuncs.guiVisOn();
		//fadeIn onTouchDown
		dPadLeftTouchFuncs.onTouchDownCol();
		dPadRightTouchFuncs.onTouchDownCol();
		jumpTouchFuncs.onTouchDownCol();
		attackTouchFuncs.onTouchDownCol();
		
		//first display new menu functions
		optionsMenuPaperFuncs.fadeOn();
		optionsMenuTextFuncs.fadeOn();
		acceptGuiFuncs.fadeOn();
		acceptTextFuncs.fadeOn();
		resetGuiFuncs.fadeOn();
		resetTextFuncs.fadeOn();
		
		//then hide old menu functions
		hidePauseGUI();
		
		//unparent icons from Pause Overlay
		unparentGameIconsForEdit();
	}
	
	public void optionsMfiTouchUpHit(){
		// The mfi options screen has no icon dragging; the pickwalk highlight starts on the jump
		// row.
		changeModeGameplayIndex(2);
		//turning Off PAUSE GUI in PAUSE OVERLAY
		hidePauseGUI();
		
		mfiOptionsFadeOn();
		mfiOptionsEditJumpActive();
	}
	
	public void acceptTouchDown(){
		acceptGuiFuncs.onTouchDownScale();
		acceptTextFuncs.guiTextSelectCol();
	}
	
	public void acceptTouchUp(){
		acceptGuiFuncs.onTouchUpScale();
		acceptTextFuncs.guiTextDefaultCol();
	}
	
	public void acceptTouchUpHit(){
		
		// Back to the pause menu. The icons are reparented first, so the positions read next are
		// local to gameplayIconParentTransform, in the same space loadTouchSetup applies them in.
		changeModeGameplayIndex(1);
		
		//reset all parents to previous
		reparentGameIconsFromEdit();
		
		//THIS WILL SAVE POSITIONS AFTER A RESET HIT TO DEFAULTS
		dPadLeftIconPosition = dPadLeftTouchFuncs.getLocalPosition();
		dPadRightIconPosition = dPadRightTouchFuncs.getLocalPosition();
		jumpIconPosition = jumpTouchFuncs.getLocalPosition();
		smashIconPosition = attackTouchFuncs.getLocalPosition();
		
		// Writes all twelve floats, which is what makes the HasKey check in loadTouchSetup pass
		// next time.
		setDpadLeftIconPositionPrefs();
		setDpadRightIconPositionPrefs();
		setJumpIconPositionPrefs();
		setSmashIconPositionPrefs();
		
		//TURN OFF GAME ICONS
		dPadLeftTouchFuncs.guiVisOff();
		dPadRightTouchFuncs.guiVisOff();
		jumpTouchFuncs.guiVisOff();
		attackTouchFuncs.guiVisOff();
		// Undo the down tint that optionsTouchUpHit applied.
		dPadLeftTouchFuncs.onTouchUpCol();
		dPadRightTouchFuncs.onTouchUpCol();
		jumpTouchFuncs.onTouchUpCol();
		attackTouchFuncs.onTouchUpCol();
		
		//hide new menu functions
		optionsMenuPaperFuncs.fadeOff();
		optionsMenuTextFuncs.fadeOff();
		acceptGuiFuncs.fadeOff();
		acceptTextFuncs.fadeOff();
		resetGuiFuncs.fadeOff();
		resetTextFuncs.fadeOff();
		
		//then show old menu functions
		showPauseGUI();
		
	}
	
	public void resetTouchDown(){
		resetGuiFuncs.onTouchDownScale();
		resetTextFuncs.guiTextSelectCol();
	}
	
	public void resetTouchUp(){
		resetGuiFuncs.onTouchUpScale();
		resetTextFuncs.guiTextDefaultCol();
	}
	
	/// <summary>
	/// Reset only moves the icons. Nothing is saved until accept, which reads the new positions and
	/// writes them to prefs.
	/// </summary>
	public void resetTouchUpHit(){
		//deparent is necessary because trasnform.position does cascade, but not local position
		//then snap back to original position, and let UI handle the parenting again
		reparentGameIconsFromEdit();
		// Defaults are applied while parented, so they count as local to
		// gameplayIconParentTransform.
		dPadLeftTouchFuncs.guiTextureLocalPos(dPadLeftIconDefaultPos);
		dPadRightTouchFuncs.guiTextureLocalPos(dPadRightIconDefaultPos);
		jumpTouchFuncs.guiTextureLocalPos(jumpIconDefaultPos);
		attackTouchFuncs.guiTextureLocalPos(smashIconDefaultPos);

		// Unparented again so the icons stay draggable on the options screen.
		unparentGameIconsForEdit();
	}
	
	//LOCK DOOR WHILST OPEN OPTION
	public void doorLockTouchDown(){
		doorLockTouchFuncs.onTouchDownScale();
	}
	
	public void doorLockTouchUp(){
		doorLockTouchFuncs.onTouchUpScale();
	}
	
	public void doorLockTouchUpHit(){
		// Needs both the feature flag and the player standing at the door (see atDoor).
		if (useDoorLock == true && atTheDoor == true){
			superDisableInput();
			doorLockTrigger.unlockDoor();
		}
	}
	
	/// <summary>
	/// Other components call atDoor and awayFromDoor to open or close the door lock action.
	/// </summary>
	public void atDoor(){
		atTheDoor = true;
	}
	
	public void awayFromDoor(){
		atTheDoor = false;
	}
	
	//ACTIONS
	//--------------------------------------------------------------
	//BRAIN_gamePlay
	public void pauseGameState(){
		// Mode 1, game state paused, then the once-per-second poll is replaced by the per-frame
		// one.
		changeModeGameplayIndex(1);
		stateBRAIN.gameStatePause();
		StopCoroutine("checkJoystickControllers");
		StartCoroutine("checkJoystickControllersPAUSED");
	}

	public void unPauseGameState(){
		changeModeGameplayIndex(0);
		stateBRAIN.gameStateUnPause();
		StopCoroutine("checkJoystickControllersPAUSED");
		StartCoroutine("checkJoystickControllers");
	}
	
	/// <summary>
	/// Includes the pause button, so hideGameplayGUI also removes the way into the pause menu.
	/// </summary>
	public void showGameplayGUI(){
		dPadLeftTouchFuncs.guiVisOn();
		dPadRightTouchFuncs.guiVisOn();
		jumpTouchFuncs.guiVisOn();
		attackTouchFuncs.guiVisOn();
		pauseTouchFuncs.guiVisOn();
	}
	
	public void showHealthEggsGUI(){
		healthGuiFuncs.guiVisOn();
		eggGuiFuncs.guiVisOn();
		eggTextFuncs.guiTextEnable();
	}
	
	public void hideHealthEggsGUI(){
		healthGuiFuncs.guiVisOff();
		eggGuiFuncs.guiVisOff();
		eggTextFuncs.guiTextDisable();
	}
	
	public void hideGameplayGUI(){
		dPadLeftTouchFuncs.guiVisOff();
		dPadRightTouchFuncs.guiVisOff();
		jumpTouchFuncs.guiVisOff();
		attackTouchFuncs.guiVisOff();
		pauseTouchFuncs.guiVisOff();
	}
	
	/// <summary>
	/// Leaves pauseOverlayFuncs alone; only resumeTouchUpHit and hidePauseOverlayGui turn the
	/// overlay off.
	/// </summary>
	public void hidePauseGUI(){
		resumeTouchFuncs.guiVisOff();
		restartTouchFuncs.guiVisOff();
		mainMenuTouchFuncs.guiVisOff();
		doorsTouchFuncs.guiVisOff();
		pauseBannerTouchFuncs.guiVisOff();
		optionsTouchFuncs.guiVisOff();
		
		
		pauseBannerTextFuncs.guiTextDisable();
		resumeTextFuncs.guiTextDisable();
		restartTextFuncs.guiTextDisable();
		menuTextFuncs.guiTextDisable();
		doorsTextFuncs.guiTextDisable();
		optionsTextFuncs.guiTextDisable();
		
	}
	
	
	//true GUI stuff happens now
	public void showPauseGUI(){
		//BACKGROUND PIECES
		resumeTouchFuncs.guiVisOn();
		restartTouchFuncs.guiVisOn();
		mainMenuTouchFuncs.guiVisOn();
		doorsTouchFuncs.guiVisOn();
		pauseBannerTouchFuncs.guiVisOn();
		// The overlay comes on with the menu, although hidePauseGUI does not hide it again.
		pauseOverlayFuncs.guiVisOn();
		optionsTouchFuncs.guiVisOn();
		
		//TEXT
		pauseBannerTextFuncs.guiTextEnable();
		resumeTextFuncs.guiTextEnable();
		restartTextFuncs.guiTextEnable();
		menuTextFuncs.guiTextEnable();
		doorsTextFuncs.guiTextEnable();
		optionsTextFuncs.guiTextEnable();
	}
	
	//called in level start to hide pauseOverlay, mostly Paused Banner
	public void hidePauseOverlayGui(){
		pauseOverlayFuncs.guiVisOff();
	}
	
	public void moveOutputReset(){
		// -1 to 1 input movement: dPad State Machine
		touchPadInput = 0;
	}
	
	public void moveRightOutput(){
		// -1 to 1 input movement: dPad State Machine
		touchPadInput = 1;
	}
	
	public void moveLeftOutput(){
		// -1 to 1 input movement: dPad State Machine
		touchPadInput = -1;
	}
	
	public void jumpOutput(){
		// Forwards straight to the player; no state is kept here.
		dodoBRAIN.onTouchJump();
	}
	
	public void smashOutput(){
		dodoBRAIN.onTouchAttack();
	}
	
	public void walkEnable(){
		// Writes the walk flag directly on the player component.
		dodoBRAIN.doWalk = true;
	}

	public void walkDisable(){
		dodoBRAIN.doWalk = false;
	}
	
	//DOORS PAUSE MENU ICON
	public void doorsPauseIconEnable(){
		// Enabled look: default text color and the paper's down tint. Disabled uses half text
		// color and the up tint.
		useDoorRoomPauseButton = true;
		//TEXT COLOR
		doorsTextFuncs.guiTextDefaultCol();
		//PAPER IMAGE
		doorsTouchFuncs.onTouchDownCol();
	}
	
	public void doorsPauseIconDisable(){
		useDoorRoomPauseButton = false;
		//TEXT COLOR
		doorsTextFuncs.guiTextHalfCol();
		//PAPER IMAGE
		doorsTouchFuncs.onTouchUpCol();
	}
	

	//disable all the input related things here
	//i.e. transform, jump, move
	public void disableInputs(){
		// Only the script matching inputIndex is told; then the touch buttons and the status HUD
		// are hidden whatever the scheme.
		switch (inputIndex){
		case 0:
			gameplayTouchInput.disableInputs();
			break;
		case 1:
			gameplayMfiInput.disableInputs();
			break;
		case 2:
			gameplayKeyboardInput.disableInputs();
			break;
		}
		
		hideGameplayGUI();
		hideHealthEggsGUI();
	}
	
	//options edit mode Key
	public void dPadLeftIconEditMove(float newPosX, float newPosY){
		// The edit moves fix z at 0.2, and the new position is local to whatever parent the icon
		// has at that moment.
		dPadLeftTouchFuncs.guiTextureLocalPos( new Vector3(newPosX, newPosY, 0.2f));
	}
	
	public void dPadRightIconEditMove(float newPosX, float newPosY){
		dPadRightTouchFuncs.guiTextureLocalPos( new Vector3(newPosX, newPosY, 0.2f));
	}
	
	public void jumpIconEditMove(float newPosX, float newPosY){
		jumpTouchFuncs.guiTextureLocalPos( new Vector3(newPosX, newPosY, 0.2f));
	}
	
	public void smashIconEditMove(float newPosX, float newPosY){
		attackTouchFuncs.guiTextureLocalPos( new Vector3(newPosX, newPosY, 0.2f));
	}
	
	void setDpadLeftIconPositionPrefs(){
		// These keys must match the ones read in getDpadLeftIconPositionPrefs.
		PlayerPrefs.SetFloat("dpadLeftGamePosX", dPadLeftIconPosition.x);
		PlayerPrefs.SetFloat("dpadLeftGamePosY", dPadLeftIconPosition.y);
		PlayerPrefs.SetFloat("dpadLeftGamePosZ", dPadLeftIconPosition.z);
	}
	
	void setDpadRightIconPositionPrefs(){
		PlayerPrefs.SetFloat("dpadRightGamePosX", dPadRightIconPosition.x);
		PlayerPrefs.SetFloat("dpadRightGamePosY", dPadRightIconPosition.y);
		PlayerPrefs.SetFloat("dpadRightGamePosZ", dPadRightIconPosition.z);
	}
	void setJumpIconPositionPrefs(){
		PlayerPrefs.SetFloat("jumpGamePosX", jumpIconPosition.x);
		PlayerPrefs.SetFloat("jumpGamePosY", jumpIconPosition.y);
		PlayerPrefs.SetFloat("jumpGamePosZ", jumpIconPosition.z);
	}
	void setSmashIconPositionPrefs(){
		PlayerPrefs.SetFloat("smashGamePosX", smashIconPosition.x);
		PlayerPrefs.SetFloat("smashGamePosY", smashIconPosition.y);
		PlayerPrefs.SetFloat("smashGamePosZ", smashIconPosition.z);
	}
	
	void getDpadLeftIconPositionPrefs(){
		// GetFloat returns 0 for a missing key, and loadTouchSetup checks only the left X key
		// before calling these readers.
		dPadLeftIconPosition.x = PlayerPrefs.GetFloat("dpadLeftGamePosX");
		dPadLeftIconPosition.y = PlayerPrefs.GetFloat("dpadLeftGamePosY");
		dPadLeftIconPosition.z = PlayerPrefs.GetFloat("dpadLeftGamePosZ");
	}
	
	void getDpadRightIconPositionPrefs(){
		dPadRightIconPosition.x = PlayerPrefs.GetFloat("dpadRightGamePosX");
		dPadRightIconPosition.y = PlayerPrefs.GetFloat("dpadRightGamePosY");
		dPadRightIconPosition.z = PlayerPrefs.GetFloat("dpadRightGamePosZ");
	}
	
	void getJumpIconPositionPrefs(){
		jumpIconPosition.x = PlayerPrefs.GetFloat("jumpGamePosX");
		jumpIconPosition.y = PlayerPrefs.GetFloat("jumpGamePosY");
		jumpIconPosition.z = PlayerPrefs.GetFloat("jumpGamePosZ");
	}
	
	void getSmashIconPositionPrefs(){
		smashIconPosition.x = PlayerPrefs.GetFloat("smashGamePosX");
		smashIconPosition.y = PlayerPrefs.GetFloat("smashGamePosY");
		smashIconPosition.z = PlayerPrefs.GetFloat("smashGamePosZ");
	}
	
	void unparentGameIconsForEdit(){
		// Used around editing: on entering options and after a reset.
		dPadLeftTouchFuncs.guiTextureParentToWorld();
		dPadRightTouchFuncs.guiTextureParentToWorld();
		jumpTouchFuncs.guiTextureParentToWorld();
		attackTouchFuncs.guiTextureParentToWorld();		
	}
	
	void reparentGameIconsFromEdit(){
		//Transform.Translate then interfers with LocalPosition later
		dPadLeftTouchFuncs.guiTextureParentToTransform( gameplayIconParentTransform );
		dPadRightTouchFuncs.guiTextureParentToTransform( gameplayIconParentTransform );
		jumpTouchFuncs.guiTextureParentToTransform( gameplayIconParentTransform );
		attackTouchFuncs.guiTextureParentToTransform( gameplayIconParentTransform );	
		
	}
	
	

	public void mfiOptionsFadeOn(){
		// Every mfi option row, paper and text, fades in together.
		mfiOptionsAcceptTextFuncs.fadeOn();
		mfiOptionsAcceptPaperFuncs.fadeOn();
		
		mfiOptionsResetTextFuncs.fadeOn();
		mfiOptionsResetPaperFuncs.fadeOn();
		
		mfiOptionsJumpTextFuncs.fadeOn();
		mfiOptionsJumpPaperFuncs.fadeOn();
		mfiOptionsJumpKeyTextFuncs.fadeOn();
		mfiOptionsJumpKeyPaperFuncs.fadeOn();
		
		mfiOptionsSmashTextFuncs.fadeOn();
		mfiOptionsSmashPaperFuncs.fadeOn();
		mfiOptionsSmashKeyTextFuncs.fadeOn();
		mfiOptionsSmashKeyPaperFuncs.fadeOn();
		
		mfiOptionsWalkTextFuncs.fadeOn();
		mfiOptionsWalkPaperFuncs.fadeOn();
		mfiOptionsWalkKeyTextFuncs.fadeOn();
		mfiOptionsWalkKeyPaperFuncs.fadeOn();
		mfiOptionsDoorTextFuncs.fadeOn();
		mfiOptionsDoorPaperFuncs.fadeOn();
		mfiOptionsDoorKeyTextFuncs.fadeOn();
		mfiOptionsDoorKeyPaperFuncs.fadeOn();
		
		mfiOptionsDpadJoyTextFuncs.fadeOn();
		mfiOptionsDpadJoyPaperFuncs.fadeOn();
		
		// Exactly four entries are faded, so mfiOptionsGameplayIcons must hold at least four or
		// this throws IndexOutOfRangeException.
		for (int i =0; i < 4; i++){
			mfiOptionsGameplayIcons[i].fadeOn();
		}
	}
	
	public void mfiOptionsFadeOff(){
		// Closing the mfi options also returns the mode to the pause menu.
		changeModeGameplayIndex(1);
		mfiOptionsAcceptTextFuncs.fadeOff();
		mfiOptionsAcceptPaperFuncs.fadeOff();
		
		mfiOptionsResetTextFuncs.fadeOff();
		mfiOptionsResetPaperFuncs.fadeOff();
		
		mfiOptionsJumpTextFuncs.fadeOff();
		mfiOptionsJumpPaperFuncs.fadeOff();
		mfiOptionsJumpKeyTextFuncs.fadeOff();
		mfiOptionsJumpKeyPaperFuncs.fadeOff();
		
		mfiOptionsSmashTextFuncs.fadeOff();
		mfiOptionsSmashPaperFuncs.fadeOff();
		mfiOptionsSmashKeyTextFuncs.fadeOff();
		mfiOptionsSmashKeyPaperFuncs.fadeOff();
		
		mfiOptionsWalkTextFuncs.fadeOff();
		mfiOptionsWalkPaperFuncs.fadeOff();
		mfiOptionsWalkKeyTextFuncs.fadeOff();
		mfiOptionsWalkKeyPaperFuncs.fadeOff();
		mfiOptionsDoorTextFuncs.fadeOff();
		mfiOptionsDoorPaperFuncs.fadeOff();
		mfiOptionsDoorKeyTextFuncs.fadeOff();
		mfiOptionsDoorKeyPaperFuncs.fadeOff();
		
		mfiOptionsDpadJoyTextFuncs.fadeOff();
		mfiOptionsDpadJoyPaperFuncs.fadeOff();
		
		// Same fixed count of four as in mfiOptionsFadeOn.
		for (int i =0; i < 4; i++){
			mfiOptionsGameplayIcons[i].fadeOff();
		}
	}
	
	public void mfiOptionsEditAcceptActive(){
		// Active scales up the row's paper and selects its text; the matching Inactive call
		// reverses both.
		mfiOptionsAcceptPaperFuncs.onTouchDownScale();
		mfiOptionsAcceptTextFuncs.guiTextSelectCol();
	}
	
	public void mfiOptionsEditAcceptInactive(){
		mfiOptionsAcceptPaperFuncs.onTouchUpScale();
		mfiOptionsAcceptTextFuncs.guiTextDefaultCol();
	}
	
	public void mfiOptionsEditResetActive(){
		mfiOptionsResetPaperFuncs.onTouchDownScale();
		mfiOptionsResetTextFuncs.guiTextSelectCol();
	}
	
	public void mfiOptionsEditResetInactive(){
		mfiOptionsResetPaperFuncs.onTouchUpScale();
		mfiOptionsResetTextFuncs.guiTextDefaultCol();
	}
	
	public void mfiOptionsEditJumpActive(){
		// The jump, smash, walk and door rows highlight their Key paper but their plain label
		// text.
		mfiOptionsJumpKeyPaperFuncs.onTouchDownScale();
		mfiOptionsJumpTextFuncs.guiTextSelectCol();
	}
	
	public void mfiOptionsEditJumpInactive(){
		mfiOptionsJumpKeyPaperFuncs.onTouchUpScale();
		mfiOptionsJumpTextFuncs.guiTextDefaultCol();
	}
	
	public void mfiOptionsEditSmashActive(){
		mfiOptionsSmashKeyPaperFuncs.onTouchDownScale();
		mfiOptionsSmashTextFuncs.guiTextSelectCol();
	}
	
	public void mfiOptionsEditSmashInactive(){
		mfiOptionsSmashKeyPaperFuncs.onTouchUpScale();
		mfiOptionsSmashTextFuncs.guiTextDefaultCol();
	}
	
	public void mfiOptionsEditWalkActive(){
		mfiOptionsWalkKeyPaperFuncs.onTouchDownScale();
		mfiOptionsWalkTextFuncs.guiTextSelectCol();
	}
	
	public void mfiOptionsEditWalkInactive(){
		mfiOptionsWalkKeyPaperFuncs.onTouchUpScale();
		mfiOptionsWalkTextFuncs.guiTextDefaultCol();
	}
	
	public void mfiOptionsEditDoorActive(){
		mfiOptionsDoorKeyPaperFuncs.onTouchDownScale();
		mfiOptionsDoorTextFuncs.guiTextSelectCol();
	}
	
	public void mfiOptionsEditDoorInactive(){
		mfiOptionsDoorKeyPaperFuncs.onTouchUpScale();
		mfiOptionsDoorTextFuncs.guiTextDefaultCol();
	}
	
	public void mfiOptionsEditDpadJoyActive(){
		// The dpad row highlights its own paper and text, as accept and reset do.
		mfiOptionsDpadJoyPaperFuncs.onTouchDownScale();
		mfiOptionsDpadJoyTextFuncs.guiTextSelectCol();
	}
	
	public void mfiOptionsEditDpadJoyInactive(){
		mfiOptionsDpadJoyPaperFuncs.onTouchUpScale();
		mfiOptionsDpadJoyTextFuncs.guiTextDefaultCol();
	}
	
	public void setJumpKeyText(string newKeyText){
		// These setters change only the shown label; saving is separate.
		mfiOptionsJumpKeyTextFuncs.setNewText(newKeyText);
	}
	
	public void setSmashKeyText(string newKeyText){
		mfiOptionsSmashKeyTextFuncs.setNewText(newKeyText);
	}
	
	public void setWalkKeyText(string newKeyText){
		mfiOptionsWalkKeyTextFuncs.setNewText(newKeyText);
	}
	
	public void setDoorEnterKeyText(string newKeyText){
		mfiOptionsDoorKeyTextFuncs.setNewText(newKeyText);
	}
	
	public void setdpadJoyKeyText(string newKeyText){
		mfiOptionsDpadJoyTextFuncs.setNewText(newKeyText);
	}
	
	//store string as a pref, then call Key and set the thing up
	public void setMfiOptionJumpGuiKeyTextPref(string jumpText){
		PlayerPrefs.SetString("mfiKeyJumpText", jumpText);
	}

	public void setMfiOptionSmashGuiKeyTextPref(string smashText){
		PlayerPrefs.SetString("mfiKeySmashText", smashText);
	}
	
	public void setMfiOptionWalkGuiKeyTextPref(string walkText){
		PlayerPrefs.SetString("mfiKeyWalkText", walkText);
	}
	
	/// <summary>
	/// Door is the only one of these four per-key setters named without Key.
	/// </summary>
	public void setMfiOptionDoorGuiTextPref(string doorText){
		PlayerPrefs.SetString("mfiKeyDoorText", doorText);
	}
	
	/// <summary>
	/// Saves from the labels currently shown, including mfiKeyDpadText, which has no single-key
	/// setter.
	/// </summary>
	public void setAllMfiOptionTextPrefs(){
		PlayerPrefs.SetString("mfiKeyJumpText", mfiOptionsJumpKeyTextFuncs.getCurrentText());
		PlayerPrefs.SetString("mfiKeySmashText", mfiOptionsSmashKeyTextFuncs.getCurrentText());
		PlayerPrefs.SetString("mfiKeyWalkText", mfiOptionsWalkKeyTextFuncs.getCurrentText());
		PlayerPrefs.SetString("mfiKeyDoorText", mfiOptionsDoorKeyTextFuncs.getCurrentText());
		
		PlayerPrefs.SetString("mfiKeyDpadText", mfiOptionsDpadJoyTextFuncs.getCurrentText());
	}
	
	public void getMfiOptionsTextGuiPrefs(){
		// Called only after loadMfiSetup has found mfiKeyJumpText.
		setJumpKeyText(PlayerPrefs.GetString("mfiKeyJumpText"));
		setSmashKeyText(PlayerPrefs.GetString("mfiKeySmashText"));
		setWalkKeyText(PlayerPrefs.GetString("mfiKeyWalkText"));
		setDoorEnterKeyText(PlayerPrefs.GetString("mfiKeyDoorText"));
		
		setdpadJoyKeyText(PlayerPrefs.GetString("mfiKeyDpadText"));
	}
	
	public void setDefaultMfiOptionsTextGui(){
		// The four default labels are set at once and not saved here.
		setJumpKeyText("A");
		setSmashKeyText("B");
		setWalkKeyText("X");
		setDoorEnterKeyText("Y");
		
		//be sure at bottom np
		StartCoroutine(setDefaultTimer());
	}
	
	IEnumerator setDefaultTimer(){
		yield return new WaitForSeconds(0.2f);
		// After 0.2 seconds the dpad label is copied from the pickwalker's current name.
		setdpadJoyKeyText(pickwalkerGameplay.mfiDpadTextName);
	}
	
	//////////////////////////////////STUFF FOR GAMEPLAY MFI
	public void superDisableInput(){
		// Disables the script matching joystickConnected. Only loadTouchSetup or loadMfiSetup
		// turns it back on, when the input scheme switches.
		if (joystickConnected){
			gameplayMfiInput.enabled = false;
		}
		else{
			gameplayTouchInput.enabled = false;
		}
	}
	
}
