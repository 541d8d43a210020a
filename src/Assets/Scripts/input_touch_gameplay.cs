/*
 * Turns raw touches into button events for a touch HUD and forwards them to guiHudTouchBRAIN, with
 * behaviour chosen by gamePlayModeIndex. Each frame Update reads the touches for the active mode
 * and records presses, releases and releases over a button as bool flags, remembering which
 * fingerId owns each button. In gameplay mode the flags are drained in FixedUpdate by
 * actionsTouchGameplay; in pause and options modes they are drained in the same Update right after
 * reading. Releasing pause, resume, options or accept over its button switches the mode, and other
 * scripts can also set it through changeInputIndex or disableInputs.
 */
using UnityEngine;

public class input_touch_gameplay : MonoBehaviour 
{
	
	/// <summary>
	/// Finger ids that own a pressed button; -1 means no finger owns it. Awake sets -1 because
	/// fingerId 0 is a valid id, and the default field value of 0 would otherwise match a real
	/// release.
	/// </summary>
	private int buttonJumpFingerID;
	private int buttonPauseFingerID;
	private int buttonAttackFingerID;
	
	private int buttonResumeFingerID;
	private int buttonRestartFingerID;
	private int buttonMainMenuFingerID;
	private int buttonDoorRoomFingerID;
	private int buttonDoorLockFingerID;
	private int buttonOptionsFingerID;
	
	/// <summary>
	/// One id is shared by both dpad halves, so a later finger landing on either half takes over
	/// tracking from the earlier one.
	/// </summary>
	private int dpadFingerId;
	/// <summary>
	/// Id of the touch being handled in the current step, compared against the owner ids on
	/// release.
	/// </summary>
	private int currentFingerId;
	
	/// <summary>
	/// Owners of the dpad icons while they are dragged in options mode, kept apart from
	/// dpadFingerId, which is used in gameplay.
	/// </summary>
	private int dpadLeftEditFingerID;
	private int dpadRightEditFingerID;
	
	private int buttonOptionsAcceptFingerID;
	private int buttonOptionsResetFingerID;
	
	
	public GUITexture buttonDpadLeft;
	public GUITexture buttonDpadRight;
	public GUITexture buttonJump;
	public GUITexture buttonPause;
	public GUITexture buttonAttack;
	
	public GUITexture buttonResume;
	public GUITexture buttonRestart;
	public GUITexture buttonMainMenu;
	public GUITexture buttonDoorRoom;
	public GUITexture buttonDoorLock;
	public GUITexture buttonOptions;
	
	
    public GUITexture buttonOptionsAccept;
	public GUITexture buttonOptionsReset;
	
	
	/// <summary>
	/// Position of the touch read last. In options mode it is also the source of the normalized
	/// drag position, and it keeps its old value in frames with no touch.
	/// </summary>
	private Vector2 tempTouchPos;
	
	
	//EVENT VARIABLES GAMEPLAY
	public bool useDoorLock = false;
	
	//EVENT VARIABLES PAUSE
	
	public  BRAIN_guiHudTouch guiHudTouchBRAIN; 
	public  bool useDoorRoomPauseButton = false;
	
	
	
	private int touchCountLen;
	
	
	/// <summary>
	/// Captured once in Awake, so touchPosToViewX and touchPosToViewY keep dividing by these values
	/// even if the screen size changes later.
	/// </summary>
	private float screenWidth;
	private float screenHeight;
	
	/// <summary>
	/// Event flags are set by the input readers and cleared and forwarded by the action methods. A
	/// flag holds one pending event, so several events of the same kind before the next drain
	/// become a single brain call.
	/// </summary>
	private bool touchDpadLeftDown;
	private bool touchDpadRightDown;
	
	private bool touchDpadLeftUp;
	private bool touchDpadRightUp;
	private bool touchDpadReset;
	
	private bool touchJumpDown;
	private bool touchJumpUp;
	private bool touchSmashDown;
	private bool touchSmashUp;
	private bool touchPauseDown;
	private bool touchPauseUp;
	/// <summary>
	/// UpHit flags mark a release that ended still over its button. Up is set on any release,
	/// including after sliding off, so the brain can drop the pressed look without acting.
	/// </summary>
	private bool touchPauseUpHit;
	
	private bool touchDoorLockDown;
	private bool touchDoorLockUp;
	private bool touchDoorLockUpHit;
	
	
	private bool touchResumeDown;
	private bool touchResumeUp;
	private bool touchResumeUpHit;

	private bool touchRestartDown;
	private bool touchRestartUp;
	private bool touchRestartUpHit;

	private bool touchMenuDown;
	private bool touchMenuUp;
	private bool touchMenuUpHit;

	private bool touchDoorsDown;
	private bool touchDoorsUp;
	private bool touchDoorsUpHit;
	
	private bool touchOptionsDown;
	private bool touchOptionsUp;
	private bool touchOptionsUpHit;
	
	
	/// <summary>
	/// Unlike the other flags these stay true while the finger is held, so actionsOptions moves the
	/// icon every frame until release.
	/// </summary>
	private bool touchOptionsDpadLeft;
	private bool touchOptionsDpadRight;
	
	private bool touchOptionsJump;
	private bool touchOptionsSmash;
	
	private bool touchOptionsAcceptDown;
	private bool touchOptionsAcceptUp;
	private bool touchOptionsAcceptUpHit;
	
	private bool touchOptionsResetDown;
	private bool touchOptionsResetUp;
	private bool touchOptionsResetUpHit;
	
	
	
	private int gamePlayModeIndex = 0;
	
	//0 gamePlay, 1 pauseMenu, 2 optionsMenu
	//3 all disabled (boss death sequence for example)

	

	void Awake()
	{
		buttonJumpFingerID= -1;
		buttonPauseFingerID= -1;
		buttonAttackFingerID= -1;
		buttonResumeFingerID= -1;
		buttonRestartFingerID = -1;
		buttonMainMenuFingerID = -1;
		buttonDoorRoomFingerID = -1;
		buttonDoorLockFingerID = -1;
		buttonOptionsFingerID = -1;
		dpadFingerId= -1;
		dpadLeftEditFingerID = -1;
		dpadRightEditFingerID = -1;
		buttonOptionsAcceptFingerID = -1;
		buttonOptionsResetFingerID = -1;
		
		screenWidth = Screen.width;
		screenHeight = Screen.height;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Mode 3 and any other value fall to default, so no touches are read and pending flags
		// stay as they are.
		switch(gamePlayModeIndex)
		{
			case 0:
				inputTouchCheckGameplay();
			break;
			
			case 1:
				inputTouchCheckPauseMenu();
				actionsTouchPauseMenu();
			break;
			
			case 2:
				inputTouchOptionsCheck();
				actionsOptions();
			break;
			
			default:
			break;
		}
		
	}
	
	
	
	/// <summary>
	/// Gameplay flags are drained here rather than in Update. A flag set in Update waits for the
	/// next physics step, and frames with no FixedUpdate leave it pending.
	/// </summary>
	void FixedUpdate()
	{
		switch(gamePlayModeIndex)
		{
			case 0:
				actionsTouchGameplay();
			break;
			default:
			break;
		}
		
	}
	
	
	/// <summary>
	/// Sets the mode directly with no range check; values outside 0-2 behave like mode 3.
	/// </summary>
	public void changeInputIndex(int meinIndex)
	{
		gamePlayModeIndex = meinIndex;
	}
	
	
	
	/// <summary>
	/// Reads only the touch at index 0, so in options mode a second finger is ignored.
	/// </summary>
	void inputTouchOptionsCheck()
	{
			touchCountLen = Input.touchCount;
	
		if(touchCountLen >0)
		{
			tempTouchPos =  Input.GetTouch(0).position;
			currentFingerId = Input.GetTouch(0).fingerId;  
        switch (Input.GetTouch(0).phase) 
        {
				
					
					// The else-if chain gives one touch at most one icon or button, checked in
					// this order.
					case TouchPhase.Began:
						if(buttonDpadLeft.HitTest(tempTouchPos))
						{	
							dpadLeftEditFingerID = currentFingerId;
							touchOptionsDpadLeft = true;
						}
						else
						if(buttonDpadRight.HitTest(tempTouchPos))
						{	
							dpadRightEditFingerID = currentFingerId;
							touchOptionsDpadRight = true;
						}
						else
						if(buttonJump.HitTest(tempTouchPos))
						{	
							buttonJumpFingerID = currentFingerId;
							touchOptionsJump =true;
						}
						else
						if(buttonAttack.HitTest(tempTouchPos))
						{	
							buttonAttackFingerID = currentFingerId;
							touchOptionsSmash = true;
						}
						else
						if(buttonOptionsAccept.HitTest(tempTouchPos))
						{	
							buttonOptionsAcceptFingerID = currentFingerId;
							touchOptionsAcceptDown = true;
						}
						else
						if(buttonOptionsReset.HitTest(tempTouchPos))
						{	
							buttonOptionsResetFingerID = currentFingerId;
							touchOptionsResetDown = true;
						}
					break;
					
					
					
					
					
				// Releasing a dragged icon just clears its flag. Accept and reset also record
				// whether the release point is still over the button.
				case TouchPhase.Ended:
				case TouchPhase.Canceled:
				
						if(currentFingerId == dpadLeftEditFingerID)	
						{
							
							dpadLeftEditFingerID = -1;
							touchOptionsDpadLeft = false;
						}
						else
						if(currentFingerId == dpadRightEditFingerID)	
						{
							
							dpadRightEditFingerID = -1;
							touchOptionsDpadRight = false;
						}
						else
						if(currentFingerId == buttonJumpFingerID)	
						{  
							
							buttonJumpFingerID = -1;
							touchOptionsJump = false;
						}
						else
						if(currentFingerId == buttonAttackFingerID)	
						{
							buttonAttackFingerID = -1;
							touchOptionsSmash = false;
						}
						else
						if(currentFingerId == buttonOptionsAcceptFingerID)
						{
							buttonOptionsAcceptFingerID = -1;
							touchOptionsAcceptUp = true;
							if(buttonOptionsAccept.HitTest(tempTouchPos))
							{
								touchOptionsAcceptUpHit = true;
							}
						}
						else
						if(currentFingerId == buttonOptionsResetFingerID)
						{
							buttonOptionsResetFingerID = -1;
							touchOptionsResetUp = true;
							if(buttonOptionsReset.HitTest(tempTouchPos))
							{
								touchOptionsResetUpHit = true;
							}	
						}
			
				break;
		}
			
	}
	
	
	}
	
	/// <summary>
	/// Walks every active touch, so the dpad, jump and attack can be held together by different
	/// fingers.
	/// </summary>
	void inputTouchCheckGameplay()
	{
		
		int i;
		touchCountLen = Input.touchCount;
	
		if(touchCountLen > 0)
		{
			for(i=0;i<touchCountLen;i++)
			{
				tempTouchPos =  Input.GetTouch(i).position;
				currentFingerId = Input.GetTouch(i).fingerId;  
				
			switch (Input.GetTouch(i).phase) 
			{
					
					// These are independent ifs: a touch over overlapping textures presses each of
					// them.
					case TouchPhase.Began:
					
						if(buttonDpadLeft.HitTest(tempTouchPos))
						{	dpadFingerId = currentFingerId;
							touchDpadLeftDown = true;
						}
						
						if(buttonDpadRight.HitTest(tempTouchPos))
						{	dpadFingerId = currentFingerId;
							touchDpadRightDown = true;
						}
						
						if(buttonJump.HitTest(tempTouchPos))
						{	buttonJumpFingerID = currentFingerId;
							touchJumpDown = true;
						}
						
						if(buttonAttack.HitTest(tempTouchPos))
						{	buttonAttackFingerID = currentFingerId;
							touchSmashDown = true;
						}
						
						if(buttonPause.HitTest(tempTouchPos))
						{	buttonPauseFingerID = currentFingerId;
							touchPauseDown = true;
						}
						
						// The door lock button is hit-tested only while useDoorLock is true.
						if(useDoorLock)
						{
							if(buttonDoorLock.HitTest(tempTouchPos))
							{
								buttonDoorLockFingerID = currentFingerId;
								touchDoorLockDown =true;
							}
						}
					break;
					
					case TouchPhase.Ended:
					case TouchPhase.Canceled:
					
						// Releasing the dpad finger raises both up flags plus reset, whichever
						// half it was on.
						if(dpadFingerId == currentFingerId)
						{	dpadFingerId= -1;
							touchDpadLeftUp = true;
							touchDpadRightUp = true;
							touchDpadReset = true;
						}
						
						if(currentFingerId == buttonJumpFingerID)	
						{
							buttonJumpFingerID= -1;
							touchJumpUp = true;
						}
						
						if(currentFingerId == buttonAttackFingerID)	
						{
							buttonAttackFingerID= -1;
							touchSmashUp = true;
						}
						
						// touchPauseUp fires on any release, but touchPauseUpHit only if the
						// finger ends over the button, so sliding off cancels the pause.
						if(currentFingerId == buttonPauseFingerID)
						{
							buttonPauseFingerID= -1;
							touchPauseUp = true;
							
							if(buttonPause.HitTest(tempTouchPos))
							{
								touchPauseUpHit = true;
							}
						}
						
						if(useDoorLock)
						{
							if( currentFingerId == buttonDoorLockFingerID)
							{
								buttonDoorLockFingerID = -1;
								touchDoorLockUp =true;
							
								if(buttonDoorLock.HitTest(tempTouchPos))
								{
									touchDoorLockUpHit = true;
								}
							}
						}
						
					break;
					
					
					// Moving the dpad finger re-evaluates both halves on each moved frame. Off
					// both halves gives reset and two ups. Over left only gives left down and
					// right up, and the down call repeats while the finger keeps moving on that
					// half.
					case TouchPhase.Moved:
						
						if(dpadFingerId ==currentFingerId)
						{
							if((!buttonDpadLeft.HitTest(tempTouchPos) && !buttonDpadRight.HitTest(tempTouchPos)))
							{
								touchDpadReset = true;
								
								touchDpadLeftUp = true;
								touchDpadRightUp = true;
							}
							else
							{
								if(buttonDpadLeft.HitTest(tempTouchPos))
								{	
									touchDpadLeftDown = true;
								}
								else
								{
									touchDpadLeftUp = true;
								}
								
								if(buttonDpadRight.HitTest(tempTouchPos))
								{	
									touchDpadRightDown = true;
								}
								else
								{
									touchDpadRightUp = true;
								}
							}
						}
					break;
				}
				
				
			}
		
		}
		
	
	}
	
	
	
	/// <summary>
	/// As in the options reader, only touch 0 is read, and the else-if chains let one touch own one
	/// button.
	/// </summary>
	void inputTouchCheckPauseMenu()
	{
		
		touchCountLen = Input.touchCount;
	
		if(touchCountLen >0)
		{
			
			
			tempTouchPos =  Input.GetTouch(0).position;
			currentFingerId = Input.GetTouch(0).fingerId;  
        switch (Input.GetTouch(0).phase) 
        {
				case TouchPhase.Began:
						if(buttonResume.HitTest(tempTouchPos))
						{
							buttonResumeFingerID = currentFingerId;
							touchResumeDown = true;
						}
						else
						if(buttonRestart.HitTest(tempTouchPos))
						{
							buttonRestartFingerID = currentFingerId;
							touchRestartDown = true;
						}
						else
						if(buttonMainMenu.HitTest(tempTouchPos))
						{
							buttonMainMenuFingerID = currentFingerId;
							touchMenuDown = true;
						}
						else
						if(buttonDoorRoom.HitTest(tempTouchPos))
						{
							buttonDoorRoomFingerID = currentFingerId;
							touchDoorsDown = true;
						}
						else
						if(buttonOptions.HitTest(tempTouchPos))
						{
							buttonOptionsFingerID = currentFingerId;
							touchOptionsDown = true;
						}
				
						
				
					break;
				case TouchPhase.Ended:
				case TouchPhase.Canceled:
	
						if(currentFingerId == buttonResumeFingerID)
						{
							buttonResumeFingerID = -1;
							touchResumeUp = true;
							
							if(buttonResume.HitTest(tempTouchPos))
							{
								touchResumeUpHit = true;
							}
						}
						else
						if(currentFingerId == buttonRestartFingerID)
						{
							buttonRestartFingerID = -1;
							touchRestartUp = true;
							
							if(buttonRestart.HitTest(tempTouchPos))
							{
							
								touchRestartUpHit = true;
							}
						}
						else
						if(currentFingerId == buttonMainMenuFingerID)
						{
							buttonMainMenuFingerID = -1;
							touchMenuUp = true;

							
							if(buttonMainMenu.HitTest(tempTouchPos))
							{
							
								touchMenuUpHit = true;
							}
						}
						else
						if(currentFingerId == buttonDoorRoomFingerID)
						{
							buttonDoorRoomFingerID = -1;
							touchDoorsUp = true;

							
							if(buttonDoorRoom.HitTest(tempTouchPos))
							{
							
								touchDoorsUpHit = true;
							}
						}
						else
						if(currentFingerId == buttonOptionsFingerID)
						{
							buttonOptionsFingerID = -1;
							touchOptionsUp = true;

							
							if(buttonOptions.HitTest(tempTouchPos))
							{
							
								touchOptionsUpHit = true;
							}
						}
						
						
						
				
			
					break;
			}
			
		}
	}
	
	/// <summary>
	/// Called in Update right after the pause reader. Each flag is cleared before its brain call,
	/// so each recorded event is forwarded once.
	/// </summary>
	void actionsTouchPauseMenu()
	{
		
		if(touchResumeDown)
		{
			touchResumeDown=false;
			guiHudTouchBRAIN.resumeTouchDown();
		}
		
		if(touchResumeUp)
		{
			touchResumeUp=false;
			guiHudTouchBRAIN.resumeTouchUp();
		}
		
		if(touchResumeUpHit)
		{
			// The mode goes back to 0 first, so from the next frame gameplay touches are read and
			// FixedUpdate drains gameplay flags again.
			gamePlayModeIndex= 0;
			touchResumeUpHit=false;
			guiHudTouchBRAIN.moveOutputReset();
			
			
			guiHudTouchBRAIN.unPauseGameState();
			guiHudTouchBRAIN.showGameplayGUI();
			guiHudTouchBRAIN.showHealthEggsGUI();
			guiHudTouchBRAIN.hidePauseGUI();
			guiHudTouchBRAIN.hidePauseOverlayGui();
			
			
		}
		
		if(touchRestartDown)
		{
			touchRestartDown=false;
			guiHudTouchBRAIN.restartTouchDown();
		}
		
		if(touchRestartUp)
		{
			touchRestartUp=false;
			guiHudTouchBRAIN.restartTouchUp();
		}
		
		
		
		if(touchRestartUpHit)
		{
			touchRestartUpHit=false;
			guiHudTouchBRAIN.restartTouchUpHit();
		}
		
		
		if(touchMenuDown)
		{
			touchMenuDown=false;
			guiHudTouchBRAIN.menuTouchDown();
		}
		
		if(touchMenuUp)
		{
			touchMenuUp=false;
			guiHudTouchBRAIN.menuTouchUp();
		}
		
		if(touchMenuUpHit)
		{
			touchMenuUpHit=false;
			guiHudTouchBRAIN.menuTouchUpHit();
		}
		
		
		if(touchDoorsDown)
		{
			touchDoorsDown=false;
			guiHudTouchBRAIN.doorsTouchDown();
		}
		
		if(touchDoorsUp)
		{
			touchDoorsUp=false;
			guiHudTouchBRAIN.doorsTouchUp();
		}
		
		if(touchDoorsUpHit)
		{
			touchDoorsUpHit=false;
			guiHudTouchBRAIN.doorsTouchUpHit();
		}
				
		if(touchOptionsDown)
		{
			touchOptionsDown=false;
			guiHudTouchBRAIN.optionsTouchDown();
		}
		
		if(touchOptionsUp)
		{
			touchOptionsUp=false;
			guiHudTouchBRAIN.optionsTouchUp();
		}
		
		if(touchOptionsUpHit)
		{
			touchOptionsUpHit=false;
			// Mode 2 takes effect from the next Update, where only the options reader and
			// actionsOptions run.
			gamePlayModeIndex= 2;
			
			guiHudTouchBRAIN.optionsTouchUpHit();
		}
	}
	
	/// <summary>
	/// Order matters here. For each control the down call comes before the up call, so when both
	/// are pending in one step (a tap shorter than a physics step) the brain ends in the released
	/// state. dpadResetMovement also runs after both dpad up calls.
	/// </summary>
	void actionsTouchGameplay()
	{
		
		if(touchDpadLeftDown)
		{
			touchDpadLeftDown= false;
			guiHudTouchBRAIN.dPadLeftTouchDown();
		}
		
		if(touchDpadLeftUp)
		{
			touchDpadLeftUp= false;
			guiHudTouchBRAIN.dPadLeftTouchUp();
		}
		
		if(touchDpadRightDown)
		{
			touchDpadRightDown= false;
			guiHudTouchBRAIN.dPadRightTouchDown();
		}
		
		if(touchDpadRightUp)
		{
			touchDpadRightUp= false;
			guiHudTouchBRAIN.dPadRightTouchUp();
		}
		
		if(touchDpadReset)
		{
			touchDpadReset= false;
			guiHudTouchBRAIN.dpadResetMovement();
		}
		
		if(touchJumpDown)
		{
			touchJumpDown= false;
			guiHudTouchBRAIN.jumpTouchDown();
		}
		
		if(touchJumpUp)
		{
			touchJumpUp= false;
			guiHudTouchBRAIN.jumpTouchUp();
		}
		
		if(touchSmashDown)
		{
			touchSmashDown= false;
			guiHudTouchBRAIN.attackTouchDown();
		}
		
		if(touchSmashUp)
		{
			touchSmashUp= false;
			guiHudTouchBRAIN.attackTouchUp();
		}
		
		
		if(touchPauseDown)
		{
			touchPauseDown= false;
			guiHudTouchBRAIN.pauseTouchDown();
		}
		
		if(touchPauseUp)
		{
			touchPauseUp= false;
			guiHudTouchBRAIN.pauseTouchUp();
		}
		
		// Setting mode 1 stops gameplay reading from the next frame, while the flags still pending
		// below in this call are handled normally.
		if(touchPauseUpHit)
		{
			gamePlayModeIndex= 1;
			touchPauseUpHit= false;
			
			guiHudTouchBRAIN.pauseGameState();
			guiHudTouchBRAIN.hideGameplayGUI();
			guiHudTouchBRAIN.hideHealthEggsGUI();
			guiHudTouchBRAIN.showPauseGUI();
		}
		
		// Door lock flags that are pending while useDoorLock is false stay set and are forwarded
		// once it is true again.
		if(useDoorLock)
		{
		if(touchDoorLockDown)
		{
			touchDoorLockDown = false;
			guiHudTouchBRAIN.doorLockTouchDown();
		}

		if(touchDoorLockUp)	
		{
			touchDoorLockUp = false;
			guiHudTouchBRAIN.doorLockTouchUp();
		}

		if(touchDoorLockUpHit)
		{
			touchDoorLockUpHit = false;
			guiHudTouchBRAIN.doorLockTouchUpHit();
		}
		}
		
		
	}
	
	/// <summary>
	/// Runs each Update in mode 2. Held-icon flags are not cleared here, so each frame sends the
	/// touch position in 0-1 screen units to the matching edit-move call.
	/// </summary>
	void actionsOptions()
	{
		
		if(touchOptionsDpadLeft)
		{
			guiHudTouchBRAIN.dPadLeftIconEditMove(touchPosToViewX(), touchPosToViewY());
		}
		
		if(touchOptionsDpadRight)
		{
			guiHudTouchBRAIN.dPadRightIconEditMove(touchPosToViewX(), touchPosToViewY());
		}
		
		if(touchOptionsJump)
		{
			guiHudTouchBRAIN.jumpIconEditMove(touchPosToViewX(), touchPosToViewY());
		}
		
		if(touchOptionsSmash)
		{
			guiHudTouchBRAIN.smashIconEditMove(touchPosToViewX(), touchPosToViewY());
		}
		
		if(touchOptionsAcceptDown)
		{
			touchOptionsAcceptDown = false;
			guiHudTouchBRAIN.acceptTouchDown();
		}
		
		if(touchOptionsAcceptUp)
		{
			touchOptionsAcceptUp = false;
			guiHudTouchBRAIN.acceptTouchUp();
		}
		
		if(touchOptionsAcceptUpHit)
		{
			touchOptionsAcceptUpHit= false;
			guiHudTouchBRAIN.acceptTouchUpHit();
			// After the accept callback the mode returns to 1, the pause menu.
			gamePlayModeIndex = 1;
		}
		
		if(touchOptionsResetDown)
		{
			touchOptionsResetDown = false;
			guiHudTouchBRAIN.resetTouchDown();
		}
		
		if(touchOptionsResetUp)
		{
			touchOptionsResetUp = false;
			guiHudTouchBRAIN.resetTouchUp();
		}
		
		if(touchOptionsResetUpHit)
		{
			touchOptionsResetUpHit= false;
			guiHudTouchBRAIN.resetTouchUpHit();
		}
	}
	
	/// <summary>
	/// Mode 3 reaches the default branches of both Update and FixedUpdate, which stops all reading
	/// and forwarding until changeInputIndex sets another mode.
	/// </summary>
	public void disableInputs()
	{
		gamePlayModeIndex = 3;		
	}
	
	/// <summary>
	/// Divides the pixel x by the width stored in Awake; a touch at x=480 on a 960-wide screen
	/// gives 0.5.
	/// </summary>
	float touchPosToViewX()
	{
		float touchPositionX;
		touchPositionX =tempTouchPos.x/screenWidth;
		
		
		return touchPositionX;
	}
		/// <summary>
		/// Does the same for y with the screen height. Unity counts touch y from the bottom, so 0
		/// is the bottom edge.
		/// </summary>
		float touchPosToViewY()
	{
		float touchPositionY;
		
		touchPositionY =tempTouchPos.y/screenHeight;
		
		return touchPositionY;
	}
	
}
