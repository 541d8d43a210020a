/*
 * Drives controller navigation of the in-game pause menu and its controller-options page.
 * menuIndex names the highlighted button and pageIndex bounds it: page 0 wraps over 0 to 4
 * (resume, restart, menu, doors, options), page 1 over 5 to 11 (jump, smash, walk and door keys,
 * dpad/joystick, accept, reset). Each move highlights one button and releases its two neighbours
 * on the HUD, and menuSelect performs the highlighted action. On the options page, new button
 * codes stay in the temp fields until acceptMfiOptions copies them into input_mfi_gameplay and has
 * it and the HUD save them.
 */
using UnityEngine;

public class pickwalk_gameplay : MonoBehaviour 
{
	public int menuIndex;
	public int pageIndex;
	public BRAIN_guiHudTouch guiHudTouchBRAIN;
	public input_mfi_gameplay mfiInputGameplay;

	/// <summary>
	/// Pending button codes 4 to 11, labelled A, B, X, Y, L1, L2, R1, R2 in insertNewKeyCode; -1
	/// marks the slot being re-bound.
	/// </summary>
	public int tempKeyCodeJump;
	public int tempKeyCodeSmash;
	public int tempKeyCodeWalk;
	public int tempKeyCodeDoor;
	/// <summary>
	/// Flipped between 0 and 1 by menuSelect case 9.
	/// </summary>
	public int tempKeyDpad; //0 is dpad, 1 is joy
	/// <summary>
	/// Labels written into the dpad/joystick option text.
	/// </summary>
	public string mfiDpadTextName;
	public string mfiJoystickTextName;


	public void pickWalkPlus ()
	{
		menuIndex ++;
		pickwalkIndexOrder ();
		pickwalk ();
	}

	public void pickWalkMinus ()
	{
		menuIndex --;
		pickwalkIndexOrder ();
		pickwalk ();
	}

	/// <summary>
	/// Wraps menuIndex within the current page, e.g. on page 1, minus from 5 gives 4, which becomes
	/// 11, and plus from 11 gives 12, which becomes 5. An unknown pageIndex leaves both bounds at
	/// 0, forcing the index to 0.
	/// </summary>
	public void pickwalkIndexOrder ()
	{
		int indexBack = 0;
		int indexForward = 0;

		switch (pageIndex)
		{
			case 0:
				indexBack = 0;
				indexForward = 4;
			break;

			case 1:
				indexBack = 5;
				indexForward = 11;
			break;
			
			default:
			break;
		}

		if (menuIndex < indexBack)
		{
			// the last
			menuIndex = indexForward;
		}
		
		if (menuIndex > indexForward)
		{
			// the first
			menuIndex = indexBack;
		}
	}
	
	
	/// <summary>
	/// Presses the current button and releases the ones before and after it in wrap order, e.g.
	/// case 0 releases restart and options, case 5 releases smash and reset.
	/// </summary>
	public void pickwalk ()
	{
		switch (menuIndex)
		{
			//resume
			case 0:
				guiHudTouchBRAIN.resumeTouchDown ();
				guiHudTouchBRAIN.restartTouchUp ();
				guiHudTouchBRAIN.optionsTouchUp ();
			break;
			
			//restart
			case 1:
				guiHudTouchBRAIN.restartTouchDown ();
				guiHudTouchBRAIN.resumeTouchUp ();
				guiHudTouchBRAIN.menuTouchUp ();
			break;
			
			//menu
			case 2:
				guiHudTouchBRAIN.menuTouchDown ();
				guiHudTouchBRAIN.restartTouchUp ();
				guiHudTouchBRAIN.doorsTouchUp ();
			break;
			
			//doors
			case 3:
				guiHudTouchBRAIN.doorsTouchDown ();
				guiHudTouchBRAIN.menuTouchUp ();
				guiHudTouchBRAIN.optionsTouchUp ();
			break;
			
			//options
			case 4:
				guiHudTouchBRAIN.optionsTouchDown ();
				guiHudTouchBRAIN.doorsTouchUp ();
				guiHudTouchBRAIN.resumeTouchUp ();
			break;
			
			//jump key options
			case 5:
				guiHudTouchBRAIN.mfiOptionsEditJumpActive ();
				guiHudTouchBRAIN.mfiOptionsEditSmashInactive ();
				guiHudTouchBRAIN.mfiOptionsEditResetInactive ();
			break;
			
			//smash key options
			case 6:
				guiHudTouchBRAIN.mfiOptionsEditSmashActive ();
				guiHudTouchBRAIN.mfiOptionsEditJumpInactive ();
				guiHudTouchBRAIN.mfiOptionsEditWalkInactive ();
			break;
			
			//walk key options
			case 7:
				guiHudTouchBRAIN.mfiOptionsEditWalkActive ();
				guiHudTouchBRAIN.mfiOptionsEditSmashInactive ();
				guiHudTouchBRAIN.mfiOptionsEditDoorInactive ();
			break;
			
			//door key options
			case 8:
				guiHudTouchBRAIN.mfiOptionsEditDoorActive ();
				guiHudTouchBRAIN.mfiOptionsEditWalkInactive ();
				guiHudTouchBRAIN.mfiOptionsEditDpadJoyInactive ();
			break;
			
			//dpadjoy options
			case 9:
				guiHudTouchBRAIN.mfiOptionsEditDpadJoyActive ();
				guiHudTouchBRAIN.mfiOptionsEditAcceptInactive ();
				guiHudTouchBRAIN.mfiOptionsEditDoorInactive ();
			break;
			
			//accept options
			case 10:
				guiHudTouchBRAIN.mfiOptionsEditAcceptActive ();
				guiHudTouchBRAIN.mfiOptionsEditResetInactive ();
				guiHudTouchBRAIN.mfiOptionsEditDpadJoyInactive ();
			break;
			
			//reset options
			case 11:
				guiHudTouchBRAIN.mfiOptionsEditResetActive ();
				guiHudTouchBRAIN.mfiOptionsEditAcceptInactive ();
				guiHudTouchBRAIN.mfiOptionsEditJumpInactive ();
			break;
			
			default:
			break;			
			
		}
	}

	/// <summary>
	/// Resume sets gameModeIndex 0, and restart and menu set 4 before firing the HUD action.
	/// </summary>
	public void menuSelect ()
	{
		switch (menuIndex)
		{
			case 0:
				guiHudTouchBRAIN.resumeTouchUp ();
				guiHudTouchBRAIN.unPauseGameState ();
				guiHudTouchBRAIN.showHealthEggsGUI ();
				guiHudTouchBRAIN.hidePauseGUI ();
				guiHudTouchBRAIN.hidePauseOverlayGui ();
				mfiInputGameplay.gameModeIndex (0);
			break;

			case 1:
				mfiInputGameplay.gameModeIndex (4);
				guiHudTouchBRAIN.restartTouchUp ();
				guiHudTouchBRAIN.restartTouchUpHit ();
			break;
			
			case 2:
				mfiInputGameplay.gameModeIndex (4);
				guiHudTouchBRAIN.menuTouchUp ();
				guiHudTouchBRAIN.menuTouchUpHit ();			
			break;
			
			case 3:
				guiHudTouchBRAIN.doorsTouchUp ();
				guiHudTouchBRAIN.doorsTouchUpHit ();
			break;
			
			//options
			case 4:
				guiHudTouchBRAIN.mfiOptionsEditAcceptInactive ();
				guiHudTouchBRAIN.optionsTouchUp ();
				guiHudTouchBRAIN.optionsMfiTouchUpHit ();
				// Moves onto the options page with the jump-key button highlighted.
				menuIndex = 5;
				pageIndex = 1;
				pickwalk ();				
			break;
			
			//jump edit
			case 5:
				// Clearing the slot to -1 and showing dots marks it as waiting; gameModeIndex 3
				// stays until insertNewKeyCode takes a button.
				tempKeyCodeJump = -1;
				guiHudTouchBRAIN.setJumpKeyText (".......");
				mfiInputGameplay.gameModeIndex (3);
			break;
			
			//smash edit
			case 6:
				tempKeyCodeSmash = -1;
				guiHudTouchBRAIN.setSmashKeyText (".......");
				mfiInputGameplay.gameModeIndex (3);
			break;
			
			//walk edit
			case 7:
				tempKeyCodeWalk = -1;
				guiHudTouchBRAIN.setWalkKeyText (".......");
				mfiInputGameplay.gameModeIndex (3);
			break;
			
			//door enter edit
			case 8:
				tempKeyCodeDoor = -1;
				guiHudTouchBRAIN.setDoorEnterKeyText (".......");
				mfiInputGameplay.gameModeIndex (3);
			break;
			
			//dpad/joy
			case 9:
				// Flips the pending mode and shows the name of the new one: 0 (dpad) becomes 1
				// with the joystick label, 1 becomes 0 with the dpad label.
				switch (tempKeyDpad)
				{
					//dpad
					case 0:
						guiHudTouchBRAIN.setdpadJoyKeyText (mfiJoystickTextName);
						tempKeyDpad = 1;
					break;
						
					//joy
					case 1:
						guiHudTouchBRAIN.setdpadJoyKeyText (mfiDpadTextName);
						tempKeyDpad = 0;
					break;
				
					default:
					break;
				}
			break;
			
			case 10:
			acceptMfiOptions ();
			break;
			
			
			case 11:
			resetMfiOptionsText ();
			break;
			
			default:
			break;
		}
	}
	
	public void insertNewKeyCode (int keycodeIndex)
	{
		string tempKeyName;

		switch (keycodeIndex)
		{
		case 4:
			tempKeyName = "A";
			break;

		case 5:
			tempKeyName = "B";
			break;

		case 6:
			tempKeyName = "X";
			break;

		case 7:
			tempKeyName = "Y";
			break;

		case 8:
			tempKeyName = "L1";
			break;

		case 9:
			tempKeyName = "L2";
			break;

		case 10:
			tempKeyName = "R1";
			break;

		case 11:
			tempKeyName = "R2";
			break;

		default:
			tempKeyName = "BUG";
			break;
		}
		//prevents dupes being set
		if (keycodeIndex == tempKeyCodeJump || keycodeIndex == tempKeyCodeSmash || keycodeIndex == tempKeyCodeWalk || keycodeIndex == tempKeyCodeDoor)
		{
		}
		else
		{
			// Reached only when no slot holds keycodeIndex; the slot being edited was cleared to
			// -1, so its own old code is allowed again. E.g. jump 4 and smash 5: while editing
			// jump, pressing B (5) is refused and pressing A (4) is taken.
			switch (menuIndex)
			{
				//jump
				case 5:
					guiHudTouchBRAIN.setJumpKeyText (tempKeyName);
					tempKeyCodeJump = keycodeIndex;
				break;
				
				//smash
				case 6:
					guiHudTouchBRAIN.setSmashKeyText (tempKeyName);
					tempKeyCodeSmash = keycodeIndex;
				break;
				
				//walk
				case 7:
					guiHudTouchBRAIN.setWalkKeyText (tempKeyName);
					tempKeyCodeWalk = keycodeIndex;
				break;
				
				//door
				case 8:
					guiHudTouchBRAIN.setDoorEnterKeyText (tempKeyName);
					tempKeyCodeDoor = keycodeIndex;
				break;
				
				default:
				break;
			}
			
			// Mode 2 is set only for an accepted code, so a refused duplicate leaves mode 3 in
			// place.
			mfiInputGameplay.gameModeIndex (2);
		}
	}

	/// <summary>
	/// Restores the defaults A, B, X, Y and dpad in the pending values and labels only; nothing
	/// reaches the input until acceptMfiOptions.
	/// </summary>
	public void resetMfiOptionsText ()
	{
		tempKeyCodeJump = 4;
		tempKeyCodeSmash = 5;
		tempKeyCodeWalk = 6;
		tempKeyCodeDoor = 7;
		tempKeyDpad = 0;
			
		guiHudTouchBRAIN.setJumpKeyText ("A");
		guiHudTouchBRAIN.setSmashKeyText ("B");
		guiHudTouchBRAIN.setWalkKeyText ("X");
		guiHudTouchBRAIN.setDoorEnterKeyText ("Y");
		guiHudTouchBRAIN.setdpadJoyKeyText (mfiDpadTextName);
	}

	/// <summary>
	/// Returns to page 0 with resume highlighted, then copies the pending codes into the input
	/// before its setKeyCodesPrefs and the HUD's setAllMfiOptionTextPrefs run.
	/// </summary>
	public void acceptMfiOptions ()
	{
		guiHudTouchBRAIN.mfiOptionsFadeOff ();
		guiHudTouchBRAIN.showPauseGUI ();
		mfiInputGameplay.gameModeIndex (2);
		menuIndex = 0;
		pageIndex = 0;
		pickwalk ();
		sendNewKeyCodeIntsToInput ();
		mfiInputGameplay.setKeyCodesPrefs ();
		guiHudTouchBRAIN.setAllMfiOptionTextPrefs ();
	}

	void sendNewKeyCodeIntsToInput ()
	{
		// Each stored index is converted with intToKeyCode; the dpad choice is passed on as the
		// raw 0 or 1.
		mfiInputGameplay.keyJump = mfiInputGameplay.intToKeyCode (tempKeyCodeJump);
		mfiInputGameplay.keySmash = mfiInputGameplay.intToKeyCode (tempKeyCodeSmash);
		mfiInputGameplay.keyWalk = mfiInputGameplay.intToKeyCode (tempKeyCodeWalk);
		mfiInputGameplay.keyDoorEnter = mfiInputGameplay.intToKeyCode (tempKeyCodeDoor);
		mfiInputGameplay.keyDpad = tempKeyDpad;
	}

	/// <summary>
	/// Releases every pause-menu and options button at once.
	/// </summary>
	public void resetAllActives ()
	{
		guiHudTouchBRAIN.resumeTouchUp ();
		guiHudTouchBRAIN.restartTouchUp ();
		guiHudTouchBRAIN.menuTouchUp ();
		guiHudTouchBRAIN.doorsTouchUp ();
		guiHudTouchBRAIN.optionsTouchUp ();
		guiHudTouchBRAIN.mfiOptionsEditJumpInactive ();
		guiHudTouchBRAIN.mfiOptionsEditSmashInactive ();
		guiHudTouchBRAIN.mfiOptionsEditWalkInactive ();
		guiHudTouchBRAIN.mfiOptionsEditDoorInactive ();
		guiHudTouchBRAIN.mfiOptionsEditDpadJoyInactive ();
		guiHudTouchBRAIN.mfiOptionsEditAcceptInactive ();
		guiHudTouchBRAIN.mfiOptionsEditResetInactive ();
	}
}
