/*
 * Turns the first touch on the costume screen into calls on two brain objects: taps on the main
 * menu, hat and optional continue buttons, and press-and-hold rotation of the dodo anywhere else.
 * Update reads touch 0 only while input is enabled, records press and release events in flags, and
 * reapplies rotation each frame. FixedUpdate drains the button flags and forwards each one to
 * costumeBRAIN or dodoBrain, clearing the flag first. Input stays off until unpauseTouch is
 * called, and a completed menu or continue tap switches it off again.
 */
using UnityEngine;

public class input_touch_costumeRoom : MonoBehaviour {
	// Touch Button Reference
	public GUITexture mainMenuButton;
	public GUITexture continueButton;
	public GUITexture hatButton;
	
	// Finger ID Holders
	private int mainMenuFingerID;
	private int continueFingerID;
	private int hatFingerID;
	private int dodoRotateFingerID;
	private int currentFingerID;
	
	// touchDown, touchUp, and Action checkers
	private bool dodoRotateTouchDown;
	private bool dodoRotateTouchUp;
	
	/// <summary>
	/// Down and Up are set in Update and consumed once in FixedUpdate. UpHit also needs the release
	/// to land on the button, so sliding off before lifting reports a release without triggering
	/// the button.
	/// </summary>
	private bool mainMenuTouchDown;
	private bool mainMenuTouchUp;
	private bool mainMenuTouchUpHit;
	
	private bool continueTouchDown;
	private bool continueTouchUp;
	private bool continueTouchUpHit;
	
	private bool hatTouchDown;
	private bool hatTouchUp;
	private bool hatTouchUpHit;
	
	/// <summary>
	/// False by default, so the continue button ignores presses until setContinueButtonStatus(true)
	/// is called.
	/// </summary>
	private bool useContinueButton;
	
	// Touch Information
	private Vector2 currentTouchPosition;
	private TouchPhase currentTouchPhase;
	
	private bool enableTouchInputs;
	
	// Brain References
	public GUI_HUD_costumeTouchBrain costumeBRAIN;
	public BRAIN_dodoCostumeLevel dodoBrain;
	
	// Dodo Rotation Controls
	private Vector2 touchPadStartPos;
	private int touchPadDirectionValue;
	private float moveTouchPos;
	private float screenWidth;
	private float screenHalfWidth;
	
	
	//=============================================================//
	//==================== Runtime Functions ======================//
	//=============================================================//
	void Start(){
		// Get Screen Width
		screenWidth = Screen.width;
		// Cached once in Start, so the left/right split used for rotation does not follow later
		// screen size changes.
		screenHalfWidth = screenWidth * 0.5f;
		
		mainMenuFingerID = -1;
		continueFingerID = -1;
		hatFingerID = -1;
		dodoRotateFingerID = -1;
	}
	
	void Update(){
		// When disabled, no new touches are read and held rotation is not reapplied, but
		// FixedUpdate still delivers any flags already set.
		if(enableTouchInputs)
		{
			inputCheck();
			actionCheckDodoRotation();
		}
	}
	
	void FixedUpdate(){
		// Runs whether or not input is enabled, and each flag produces one brain call however many
		// frames it stayed set.
		actionCheck();
	}
	
	public void setContinueButtonStatus(bool useOrNot){
		useContinueButton = useOrNot;
	}
	
	public void unpauseTouch(){
		enableTouchInputs = true;
	}
	
	public void pauseTouch(){
		enableTouchInputs = false;
	}
	
	//=============================================================//
	//==================== Checker Functions ======================//
	//=============================================================//
	void inputCheck(){
		if (Input.touchCount > 0)
		{
			// Only the first touch in Input's list is read each frame, so the phases of any other
			// fingers go unseen.
			currentFingerID = Input.GetTouch(0).fingerId;
			currentTouchPosition = Input.GetTouch(0).position;
			currentTouchPhase = Input.GetTouch(0).phase;
			
			switch(currentTouchPhase){
			case TouchPhase.Began:
				// A press that misses all three buttons becomes the rotation touch. The continue
				// button's area is excluded here even when that button is not in use.
				if(!mainMenuButton.HitTest(currentTouchPosition) && !hatButton.HitTest(currentTouchPosition) && !continueButton.HitTest(currentTouchPosition)){
					dodoRotateFingerID = currentFingerID;	
					touchPadStartPos = currentTouchPosition;
					dodoRotateTouchDown = true;
				}
				
				if(mainMenuButton.HitTest(currentTouchPosition)){
					mainMenuFingerID = currentFingerID;
					mainMenuTouchDown = true;
				}
				
				if(hatButton.HitTest(currentTouchPosition)){
					hatFingerID = currentFingerID;	
					hatTouchDown = true;
				}
								
				if(useContinueButton && continueButton.HitTest(currentTouchPosition)){
					continueFingerID = currentFingerID;
					continueTouchDown = true;
				}
				break;
			case TouchPhase.Ended:
			case TouchPhase.Canceled:
				// Each release handles only the controls this finger owns, then resets their ids
				// to -1 so a later touch reusing the id is not matched.
				if(currentFingerID == dodoRotateFingerID){
					dodoRotateFingerID = -1;
					dodoRotateTouchUp = true;
					dodoRotateTouchDown = false;	
				}
				
				if(currentFingerID == mainMenuFingerID){
					mainMenuFingerID = -1;
					mainMenuTouchUp = true;
					
					if(mainMenuButton.HitTest(currentTouchPosition)){
						mainMenuTouchUpHit = true;
					}
				}
				
				if(currentFingerID == hatFingerID){
					hatFingerID = -1;
					hatTouchUp = true;
					
					if(hatButton.HitTest(currentTouchPosition)){
						hatTouchUpHit = true;
					}
				}	
				
				if(useContinueButton && currentFingerID == continueFingerID){
					continueFingerID = -1;
					continueTouchUp = true;
					
					if(continueButton.HitTest(currentTouchPosition)){
						continueTouchUpHit = true;
					}
				}
				break;
			}
		}
	}
	
	//=============================================================//
	//==================== Action =================================//
	//=============================================================//
	void actionCheck(){
		// Main Menu Button
		if(mainMenuTouchDown){
			mainMenuTouchDown = false;
			costumeBRAIN.menuButtonOnTouchDown();
		}
		if(mainMenuTouchUp){
			mainMenuTouchUp = false;
			costumeBRAIN.menuButtonOnTouchUp();
		}
		if(mainMenuTouchUpHit){
			mainMenuTouchUpHit = false;
			// Input is cut before the brain call, so later touches are ignored until unpauseTouch;
			// a hat tap leaves input on.
			enableTouchInputs = false;
			costumeBRAIN.menuButtonOnTouchUpHit();
		}
		
		// Continue Button
		if(continueTouchDown){
			continueTouchDown = false;
			costumeBRAIN.continueOnTouchDown();
		}
		if(continueTouchUp){
			continueTouchUp = false;
			costumeBRAIN.continueOnTouchUp();
		}
		if(continueTouchUpHit){
			continueTouchUpHit = false;
			enableTouchInputs = false;
			costumeBRAIN.continueOnTouchUpHit();
		}
		
		// Hat Button
		if(hatTouchDown){
			hatTouchDown = false;
			costumeBRAIN.hatOnTouchDown();
			costumeBRAIN.hatOnTouchDownCol();
		}
		if(hatTouchUp){
			hatTouchUp = false;
			costumeBRAIN.hatOnTouchUp();
			costumeBRAIN.hatOnTouchUpCol();
		}
		if(hatTouchUpHit){
			hatTouchUpHit = false;
			// A completed hat tap advances the hat through dodoBrain rather than costumeBRAIN.
			dodoBrain.addHatIndex();
		}
	}
	
	void actionCheckDodoRotation(){
		// Begin or Continue Rotation Action
		if(dodoRotateTouchDown){
			// Sent every Update while the rotation touch is held, so the brain receives a steady
			// -1 or 1 rather than a single start event.
			dodoBrain.rotateDodo(dodoRotateCalculation());
		}
		
		// Stop Rotation Action
		if(dodoRotateTouchUp){
			dodoRotateTouchUp = false;
			
			// One 0 is sent after the finger lifts to stop rotation.
			dodoBrain.rotateDodo(0);
		}
	}
	
	float dodoRotateCalculation(){
		// Direction depends only on where the touch began, not on any drag. For example, on a
		// 1080-pixel-wide screen the half is 540, so a start x of 300 gives -1 and a start x of
		// 540 or more gives 1.
		if(touchPadStartPos.x < screenHalfWidth){
			return -1;
		} else {
			return 1;
		}
	}
}
