/*
 * Maps controller input to gameplay actions, pause-menu navigation and button rebinding. Start
 * loads the button bindings from PlayerPrefs, or from the defaults if "mfiKeyMoveLeft" is absent,
 * and copies them as integer codes into the pickwalk component. Update polls according to
 * gameplayModeIndex. FixedUpdate acts only in mode 0, where it drains the flags that Update raised
 * into calls on guiHudTouchBRAIN. Bindings are stored as integer codes through intToKeyCode and
 * keyCodeToInt, which round-trip the seven listed codes.
 */
using UnityEngine;

public class input_mfi_gameplay : MonoBehaviour 
{
	private bool mfiLeft = false;
	private bool mfiLeftStop = false;
	private bool mfiRight = false;
	private bool mfiRightStop = false;
	private bool mfiWalk = false;
	private bool mfiWalkStop = false;
	private bool mfiJump = false;
	private bool mfiSmash = false;
	private bool mfiPause = false;
	private bool mfiDoorEnter = false;
	
	public bool isPaused;

	public BRAIN_guiHudTouch guiHudTouchBRAIN;
	private bool disableInputActions = false;
	/// <summary>
	/// 0 is gameplay, 1 and 2 are pause-menu navigation, and 3 captures a new button for rebinding;
	/// 4 (set by disableInputs) or any other value ignores input.
	/// </summary>
	private int gameplayModeIndex = 0;

	/// <summary>
	/// The move keys are only saved and loaded; actual movement is read from the axis chosen by
	/// keyDpad.
	/// </summary>
	private KeyCode keyMoveLeft;
	private KeyCode keyMoveRight;
	public KeyCode keyWalk;
	public KeyCode keyJump;
	public KeyCode keySmash;
	public KeyCode keyDoorEnter;

	private KeyCode keyMoveLeftDefault = KeyCode.JoystickButton7;
	private KeyCode keyMoveRightDefault = KeyCode.JoystickButton5;
	private KeyCode keyWalkDefault = KeyCode.JoystickButton2;
	private KeyCode keyJumpDefault = KeyCode.JoystickButton0;
	private KeyCode keySmashDefault = KeyCode.JoystickButton1;
	private KeyCode keyDoorEnterDefault = KeyCode.JoystickButton3;

	public pickwalk_gameplay gamePlayPickwalk;

	/// <summary>
	/// Chooses the movement source: 0 reads the "droid_dpad_H" axis, 1 reads "mfi_joyH_Left", and
	/// any other value reads no movement at all.
	/// </summary>
	public int keyDpad;
	private float axisVal;

	private bool dpadFreezePass = false;


	// Use this for initialization
	void Start () 
	{
		//check playerpref key presence
		bool checkpref = PlayerPrefs.HasKey("mfiKeyMoveLeft");

		// One key stands for the whole set; any other key missing from PlayerPrefs reads as 0,
		// which intToKeyCode turns into JoystickButton10.
		if(!checkpref)
		{
			setDefaultKeyCodes();

			// These fixed codes 4, 5, 6 and 7 are the keyCodeToInt values of the default jump,
			// smash, walk and door buttons (0, 1, 2, 3).
			sendKeyCodeDefaultIntsToPickwalker();
		}
		else if(checkpref)
		{
			getKeyCodesPrefs();

			sendKeyCodePrefIntsToPickwalker();
		}
	}

	void Update()
	{
		switch (gameplayModeIndex)
		{
			case 0:
				inputMfiGameplayCheck();
				break;
			case 1:
				inputMfiPauseCheck();
				break;
			case 2:
				inputMfiPauseCheck();
				break;
			case 3:
				inputMfiOptionsEdit();
				break;
			default:
				break;
		}
	}

	void FixedUpdate()
	{
		switch (gameplayModeIndex)
		{
			case 0:
				actionsMfiGameplay();
				break;
			case 1:
				break;
			case 2:
				break;
			default:
				break;
		}
	}

	/// <summary>
	/// Codes 4 to 8, 10 and 12 map to buttons 0 to 5 and 10; every other number falls back to
	/// JoystickButton10, the same as 12.
	/// </summary>
	public KeyCode intToKeyCode(int keyCodeIndex)
	{
		KeyCode newKey;

		switch (keyCodeIndex)
		{
			case 4: //a
				newKey = KeyCode.JoystickButton0;
				break;
			case 5: //b
				newKey = KeyCode.JoystickButton1;
				break;
			case 6: //x
				newKey = KeyCode.JoystickButton2;
				break;
			case 7: //y
				newKey = KeyCode.JoystickButton3;
				break;
			case 8: //L1
				newKey = KeyCode.JoystickButton4;
				break;
			case 10: //R1
				newKey = KeyCode.JoystickButton5;
				break;
			case 12: //L2
				newKey = KeyCode.JoystickButton10;
				break;
			default:
				newKey = KeyCode.JoystickButton10;
				break;
		}

		return newKey;
	}

	/// <summary>
	/// Inverse of intToKeyCode, for example JoystickButton5 gives 10 and 10 gives back
	/// JoystickButton5; unlisted keys give -1, which reads back as JoystickButton10.
	/// </summary>
	public int keyCodeToInt(KeyCode meinKey)
	{
		int newKey;

		switch (meinKey)
		{
			case KeyCode.JoystickButton0: //a
				newKey = 4;
				break;
			case KeyCode.JoystickButton1: //b
				newKey = 5;
				break;
			case KeyCode.JoystickButton2: //x
				newKey = 6;
				break;
			case KeyCode.JoystickButton3: //y
				newKey = 7;
				break;
			case KeyCode.JoystickButton4: //L1
				newKey = 8;
				break;
			case KeyCode.JoystickButton5: //R1
				newKey = 10;
				break;
			case KeyCode.JoystickButton10: //L2
				newKey = 12;
				break;
			default:
				newKey = -1;
				break;
		}

		return newKey;
	}

	private void getKeyCodesPrefs()
	{
		//moveLeft
		keyMoveLeft = intToKeyCode(PlayerPrefs.GetInt("mfiKeyMoveLeft"));

		//moveRight
		keyMoveRight = intToKeyCode(PlayerPrefs.GetInt("mfiKeyMoveRight"));
		
		//walk
		keyWalk = intToKeyCode(PlayerPrefs.GetInt("mfiKeyWalk"));
		
		//jump
		keyJump = intToKeyCode(PlayerPrefs.GetInt("mfiKeyJump"));
		
		//smash
		keySmash = intToKeyCode(PlayerPrefs.GetInt("mfiKeySmash"));

		//doorEnter
		keyDoorEnter = intToKeyCode(PlayerPrefs.GetInt("mfiKeyDoorEnter"));

		//dpad
		keyDpad = PlayerPrefs.GetInt("mfiKeyDpad");
	}

	public void setKeyCodesPrefs()
	{
		PlayerPrefs.SetInt("mfiKeyMoveLeft", keyCodeToInt(keyMoveLeft));
		PlayerPrefs.SetInt("mfiKeyMoveRight", keyCodeToInt(keyMoveRight));
		PlayerPrefs.SetInt("mfiKeyWalk", keyCodeToInt(keyWalk));
		PlayerPrefs.SetInt("mfiKeyJump", keyCodeToInt(keyJump));
		PlayerPrefs.SetInt("mfiKeySmash", keyCodeToInt(keySmash));
		PlayerPrefs.SetInt("mfiKeyDoorEnter", keyCodeToInt(keyDoorEnter));
		PlayerPrefs.SetInt("mfiKeyDpad", keyDpad);
	}

	/// <summary>
	/// keyDpad is not touched here, so it keeps its current value.
	/// </summary>
	public void setDefaultKeyCodes()
	{
		keyMoveLeft = keyMoveLeftDefault;
		keyMoveRight = keyMoveRightDefault;
		keyJump = keyJumpDefault;
		keySmash = keySmashDefault;
		keyWalk = keyWalkDefault;
		keyDoorEnter = keyDoorEnterDefault;
	}

	/// <summary>
	/// The pickwalk receives the saved integers as stored, without the intToKeyCode round trip; the
	/// move keys are not sent.
	/// </summary>
	private void sendKeyCodePrefIntsToPickwalker()
	{
		//jump
		gamePlayPickwalk.tempKeyCodeJump = PlayerPrefs.GetInt("mfiKeyJump");
		
		//smash
		gamePlayPickwalk.tempKeyCodeSmash = PlayerPrefs.GetInt("mfiKeySmash");
		
		//walk
		gamePlayPickwalk.tempKeyCodeWalk = PlayerPrefs.GetInt("mfiKeyWalk");

		//door
		gamePlayPickwalk.tempKeyCodeDoor = PlayerPrefs.GetInt("mfiKeyDoorEnter");

		//dpad
		gamePlayPickwalk.tempKeyDpad = PlayerPrefs.GetInt("mfiKeyDpad");
	}

	private void sendKeyCodeDefaultIntsToPickwalker()
	{
		//jump
		gamePlayPickwalk.tempKeyCodeJump = 4;
		
		//smash
		gamePlayPickwalk.tempKeyCodeSmash = 5;
		
		//walk
		gamePlayPickwalk.tempKeyCodeWalk = 6;

		//door
		gamePlayPickwalk.tempKeyCodeDoor = 7;

		//dpad
		gamePlayPickwalk.tempKeyDpad = 0;
	}

	private void inputMfiGameplayCheck()
	{
		switch (keyDpad)
		{
			case 0: //left right axis
				axisVal = Input.GetAxisRaw("droid_dpad_H");
				
				if(axisVal == 1)
				{
					mfiRight = true;
				}
				else if(axisVal == -1)
				{
					mfiLeft = true;
				}
				else
				{
					// mfiLeftStop is the stop for both directions and is raised on every idle
					// frame, so moveOutputReset runs each physics step while no direction reads
					// exactly ±1.
					mfiLeftStop = true;
				}
				break;
			case 1: //center axis
				axisVal = Input.GetAxis("mfi_joyH_Left");
				
				if(axisVal == 1)
				{
					mfiRight = true;
				}
				else if(axisVal == -1)
				{
					mfiLeft = true;
				}
				else
				{
					mfiLeftStop = true;
				}
				break;
			default:
				break;
		}

		//jump
		if(Input.GetKeyDown(keyJump))
		{
			mfiJump = true;
		}
		
		//smash
		if(Input.GetKeyDown(keySmash))
		{
			mfiSmash = true;
		}
		
		//walk
		if(Input.GetKey(keyWalk))
		{
			mfiWalk = true;
		}
		
		//walk stop
		if(Input.GetKeyUp(keyWalk))
		{
			// GetKey above raises mfiWalk on every held frame, while GetKeyUp raises the stop
			// once; if both pile up before one FixedUpdate, enable runs before disable, so walking
			// ends off.
			mfiWalkStop = true;
		}

		//enter doors
		if(Input.GetKeyDown(keyDoorEnter))
		{
			mfiDoorEnter = true;
		}
		
		//pause
		if(Input.GetKeyDown(KeyCode.JoystickButton10))
		{
			mfiPause = true;
		}
	}

	/// <summary>
	/// If flags from several frames pile up, the order is left, then right, then reset, so a
	/// pending stop wins over a pending move.
	/// </summary>
	private void actionsMfiGameplay()
	{
		if(mfiLeft)
		{
			mfiLeft = false;
			
			guiHudTouchBRAIN.moveLeftOutput();
		}
		
		if(mfiRight)
		{
			mfiRight = false;
			
			guiHudTouchBRAIN.moveRightOutput();
		}
		
		if(mfiLeftStop)
		{
			mfiLeftStop = false;
			
			guiHudTouchBRAIN.moveOutputReset();
		}
		
		if(mfiWalk)
		{
			mfiWalk = false;
			
			guiHudTouchBRAIN.walkEnable();
		}
		
		if(mfiWalkStop)
		{
			mfiWalkStop = false;
			
			guiHudTouchBRAIN.walkDisable();
		}
		
		if(mfiJump)
		{
			mfiJump = false;
			
			guiHudTouchBRAIN.jumpOutput();
		}
		
		if(mfiSmash)
		{
			mfiSmash = false;
			
			guiHudTouchBRAIN.smashOutput();
		}

		if(mfiDoorEnter)
		{
			mfiDoorEnter = false;

			guiHudTouchBRAIN.doorLockTouchUpHit();
		}
		
		if(mfiPause)
		{
			mfiPause = false;

			// Switching to mode 1 first stops these gameplay actions from the next FixedUpdate and
			// makes Update poll the pause menu instead.
			gameModeIndex(1);
			guiHudTouchBRAIN.pauseGameState();
			
			guiHudTouchBRAIN.hideHealthEggsGUI();
			guiHudTouchBRAIN.showPauseGUI();
			guiHudTouchBRAIN.resumeTouchDown(); //so it stops the player

		}
	}

	/// <summary>
	/// Calls are made straight from Update because FixedUpdate does nothing in modes 1 and 2.
	/// </summary>
	private void inputMfiPauseCheck()
	{
		if(Input.GetKeyDown(KeyCode.JoystickButton0))
		{
			//select
			gamePlayPickwalk.menuSelect();
		}
		
		//dpad X (left-right)
		if(Input.GetAxis("droid_dpad_H") == -1)
		{
			if(!dpadFreezePass)
			{
				dpadFreezePass = true;
				gamePlayPickwalk.pickWalkMinus();
			}
		}
		else if(Input.GetAxis("droid_dpad_H") == 1)
		{
			if(!dpadFreezePass)
			{
				dpadFreezePass = true;
				gamePlayPickwalk.pickWalkPlus();
			}
		}
		else
		{
			dpadFreezePass = false;
		}

		if(Input.GetKeyDown(KeyCode.JoystickButton10))
		{
			// JoystickButton10 pauses in gameplay and resumes here.
			guiHudTouchBRAIN.resumeTouchUpHit();
		}
	}

	/// <summary>
	/// Each button passes its keyCodeToInt storage code to the pickwalk; several buttons in one
	/// frame are all forwarded in button order. This method never changes the mode.
	/// </summary>
	private void inputMfiOptionsEdit()
	{
		if(Input.GetKeyDown(KeyCode.JoystickButton0))
		{
			gamePlayPickwalk.insertNewKeyCode(4);
		}
		if(Input.GetKeyDown(KeyCode.JoystickButton1))
		{
			gamePlayPickwalk.insertNewKeyCode(5);
		}
		if(Input.GetKeyDown(KeyCode.JoystickButton2))
		{
			gamePlayPickwalk.insertNewKeyCode(6);
		}
		if(Input.GetKeyDown(KeyCode.JoystickButton3))
		{
			gamePlayPickwalk.insertNewKeyCode(7);
		}
		if(Input.GetKeyDown(KeyCode.JoystickButton4))
		{
			gamePlayPickwalk.insertNewKeyCode(8);
		}
		if(Input.GetKeyDown(KeyCode.JoystickButton5))
		{
			gamePlayPickwalk.insertNewKeyCode(10);
		}
	}

	public void disableInputs()
	{
		// 4 matches no case in Update or FixedUpdate.
		gameModeIndex(4);
	}

	public void gameModeIndex(int indexNum)
	{
		gameplayModeIndex = indexNum;
	}

	/// <summary>
	/// Unlike gameModeIndex, this also clears pickwalk highlights; mode 1 starts at page 0 item 0,
	/// mode 2 at page 1 item 5, and other modes only set the index.
	/// </summary>
	public void switchingToMFI(int neuIndex)
	{
		gameplayModeIndex = neuIndex;

		gamePlayPickwalk.resetAllActives();

		switch (gameplayModeIndex)
		{
			case 1:	//switching to resume/retry index
				gamePlayPickwalk.pageIndex = 0;
				gamePlayPickwalk.menuIndex = 0;
				gamePlayPickwalk.pickwalk();
				break;
			case 2: //switching to mfi edit mfi
				gamePlayPickwalk.pageIndex = 1;
				gamePlayPickwalk.menuIndex = 5;
				gamePlayPickwalk.pickwalk();
				break;
			default:
				break;
		}
	}

	/// <summary>
	/// Takes a storage code such as 4, not a KeyCode; the change lives in memory until
	/// setKeyCodesPrefs writes it.
	/// </summary>
	public void setNewJumpKey(int keycodeIndex)
	{
		keyJump = intToKeyCode(keycodeIndex);
	}

	public void setNewSmashKey(int keycodeIndex)
	{
		keySmash = intToKeyCode(keycodeIndex);
	}
	
	public void setNewWalkKey(int keycodeIndex)
	{
		keyWalk = intToKeyCode(keycodeIndex);
	}

	public void setNewDoorKey(int keycodeIndex)
	{
		keyDoorEnter = intToKeyCode(keycodeIndex);
	}

	private void inputMfiEditControlsCheck()
	{
		if(Input.GetKeyDown(KeyCode.JoystickButton7))
		{
			Debug.Log("dpad left");
		}

		if(Input.GetKeyDown(KeyCode.JoystickButton5))
		{
			Debug.Log("dpad right");
		}

		if(Input.GetKeyDown(KeyCode.JoystickButton4))
		{
			Debug.Log("dpad up");
		}

		if(Input.GetKeyDown(KeyCode.JoystickButton6))
		{
			Debug.Log("dpad down");
		}

		if(Input.GetKeyDown(KeyCode.JoystickButton14))
		{
			Debug.Log("A button");
		}

		if(Input.GetKeyDown(KeyCode.JoystickButton13))
		{
			Debug.Log("B button");
		}

		if(Input.GetKeyDown(KeyCode.JoystickButton15))
		{
			Debug.Log("X button");
		}

		if(Input.GetKeyDown(KeyCode.JoystickButton12))
		{
			Debug.Log("Y button");
		}

		if(Input.GetKeyDown(KeyCode.JoystickButton8))
		{
			Debug.Log("L1 button");
		}

		if(Input.GetKeyDown(KeyCode.JoystickButton10))
		{
			Debug.Log("L2 button");
		}

		if(Input.GetKeyDown(KeyCode.JoystickButton9))
		{
			Debug.Log("R1 button");
		}
		
		if(Input.GetKeyDown(KeyCode.JoystickButton11))
		{
			Debug.Log("R2 button");
		}

		if(Input.GetKeyDown(KeyCode.JoystickButton0))
		{
			Debug.Log("pause button");
		}
	}
}
