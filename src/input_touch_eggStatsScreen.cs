/*
 * Drives the egg stats screen's buttons from the first touch, with inputMode choosing which set is
 * live: 0 for continue and costume, 1 for continue alone, 2 for retry alone. Update reads touch 0
 * for the current mode and sets press, release and release-on-button flags. FixedUpdate, switched
 * on the same mode, clears each flag and calls the matching method on statsScreenBRAIN. A
 * completed tap sets mode 3, which matches no case, so the screen stops reading and acting on
 * touches until setTouchInputMode picks a live mode again.
 */
using UnityEngine;

public class input_touch_eggStatsScreen : MonoBehaviour {
	// Touch Button Reference
	public GUITexture touchButtonContinue;
	public GUITexture touchButtonCostume;	
	public GUITexture touchButtonRetry;

	// Finger ID Holders
	private int continueFingerID;
	private int costumeFingerID;
	private int retryFingerID;
	private int currentFingerID;
	
	// touchDown, touchUp, and Action checkers
	private bool continueTouchDown;
	private bool continueTouchUp;
	private bool continueTouchUpHit;
	
	private bool costumeTouchDown;
	private bool costumeTouchUp;
	private bool costumeTouchUpHit;
	
	private bool retryTouchDown;
	private bool retryTouchUp;
	private bool retryTouchUpHit;
	
	// Temporary Variables
	int touchCountLen;
	Vector2 tempTouchPos;
	TouchPhase currentTouchPhase;
	
	/// <summary>
	/// Public, so it can also be set in the Inspector. Any value other than 0, 1 or 2 disables both
	/// reading and acting.
	/// </summary>
	public int inputMode;
	
	// Brain Reference
	public BRAIN_statsScreen statsScreenBRAIN;

	//=============================================================//
	//==================== Runtime Functions ======================//
	//=============================================================//
	void Start(){
		continueFingerID = -1;
		costumeFingerID = -1;
		retryFingerID = -1;
		currentFingerID = -1;
	}
	
	void Update(){	
		// Input
		switch(inputMode){
		case 0: // Continue and Costume Button
			inputTouchContinueCostumeCheck();
			break;
		case 1: // Continue Button Only
			inputTouchContinueOnlyCheck();
			break;
		case 2: // Retry Button Only
			inputTouchRetryCheck();
			break;
		default:
			break;
		}
	}
	
	void FixedUpdate(){
		// Action
		switch(inputMode){
		case 0: // Continue and Costume Button
			actionsContinueCostumeCheck();
			break;
		case 1: // Continue Button Only
			actionsContinueOnlyCheck();
			break;
		case 2: // Retry Button Only
			actionsRetryCheck();
			break;
		default:
			break;
		}
	}
	
	//=============================================================//
	//==================== Checker Functions ======================//
	//=============================================================//
	void inputTouchContinueCostumeCheck(){	
		cacheTouchCount();
		
		// cacheTouchCount must run first, so that cacheTouchInfos reads Input.GetTouch(0) only
		// when a touch exists.
		if(touchCountLen > 0){
			cacheTouchInfos();
				
			switch(currentTouchPhase){
			case TouchPhase.Began:
				// Both buttons are tested independently, so a press inside overlapping areas would
				// press both.
				if(touchButtonContinue.HitTest(tempTouchPos)){
					continueFingerID = currentFingerID;
					continueTouchDown = true;
				}
				
				if(touchButtonCostume.HitTest(tempTouchPos)){
					costumeFingerID = currentFingerID;
					costumeTouchDown = true;
				}
				break;
			case TouchPhase.Ended:
			case TouchPhase.Canceled:
				// Only the finger that pressed the button can release it, and its id is reset to
				// -1 afterwards.
				if(currentFingerID == continueFingerID){
					continueFingerID = -1;
					continueTouchUp = true;
					
					if(touchButtonContinue.HitTest(tempTouchPos)){
						continueTouchUpHit = true;
					} 
				}
				
				if(currentFingerID == costumeFingerID){
					costumeFingerID = -1;
					costumeTouchUp = true;
					
					if(touchButtonCostume.HitTest(tempTouchPos)){
						costumeTouchUpHit = true;
					}
				}
				break;
			}
		}
	}
	
	void actionsContinueCostumeCheck(){
		// Continue Button
		if(continueTouchDown){
			continueTouchDown = false;
			statsScreenBRAIN.continueOnTouchDown();
		}
		if(continueTouchUp){
			continueTouchUp = false;
			statsScreenBRAIN.continueOnTouchUp();
		}
		if(continueTouchUpHit){
			continueTouchUpHit = false;
			// Switching to mode 3 before the brain call stops touch reads from the next Update on,
			// but the costume checks below still run within this same call.
			setTouchInputMode(3);
			statsScreenBRAIN.continueOnTouchUpHit();
		}
		
		// Costume Button
		if(costumeTouchDown){
			costumeTouchDown = false;
			statsScreenBRAIN.costumeOnTouchDown();
		}
		if(costumeTouchUp){
			costumeTouchUp = false;
			statsScreenBRAIN.costumeOnTouchUp();
		}
		if(costumeTouchUpHit){
			costumeTouchUpHit = false;
			setTouchInputMode(3);
			statsScreenBRAIN.costumeOnTouchUpHit();
		}
	}
	
	
	// Continue Only
	void inputTouchContinueOnlyCheck(){	
		cacheTouchCount();
		
		if(touchCountLen > 0){
			cacheTouchInfos();
				
			switch(currentTouchPhase){
			case TouchPhase.Began:
				if(touchButtonContinue.HitTest(tempTouchPos)){
					continueFingerID = currentFingerID;
					continueTouchDown = true;
				}
				break;
			case TouchPhase.Ended:
			case TouchPhase.Canceled:
				if(currentFingerID == continueFingerID){
					continueFingerID = -1;
					continueTouchUp = true;
					
					if(touchButtonContinue.HitTest(tempTouchPos)){
						continueTouchUpHit = true;
					} 
				}
				break;
			}
		}
	}
	
	void actionsContinueOnlyCheck(){
		// Continue Button
		if(continueTouchDown){
			continueTouchDown = false;
			statsScreenBRAIN.continueOnTouchDown();
		}
		if(continueTouchUp){
			continueTouchUp = false;
			statsScreenBRAIN.continueOnTouchUp();
		}
		if(continueTouchUpHit){
			continueTouchUpHit = false;
			// Same lock as in the two-button mode: after one completed tap the mode goes to 3.
			setTouchInputMode(3);
			statsScreenBRAIN.continueOnTouchUpHit();
		}
	}
	
	// Retry Only
	void inputTouchRetryCheck(){	
		cacheTouchCount();
		
		if(touchCountLen > 0){
			cacheTouchInfos();
				
			switch(currentTouchPhase){
			case TouchPhase.Began:
				if(touchButtonRetry.HitTest(tempTouchPos)){
					retryFingerID = currentFingerID;
					retryTouchDown = true;
				}
				break;
			case TouchPhase.Ended:
			case TouchPhase.Canceled:
				if(currentFingerID == retryFingerID){
					retryFingerID = -1;
					retryTouchUp = true;
					
					if(touchButtonRetry.HitTest(tempTouchPos)){
						retryTouchUpHit = true;
					} 
				}
				break;
			}
		}
	}
	
	void actionsRetryCheck(){
		// Retry Button
		if(retryTouchDown){
			retryTouchDown = false;
			statsScreenBRAIN.retryOnTouchDown();
		}
		if(retryTouchUp){
			retryTouchUp = false;
			statsScreenBRAIN.retryOnTouchUp();
		}
		if(retryTouchUpHit){
			retryTouchUpHit = false;
			// Retry follows the same pattern, so only one retry tap is delivered before input is
			// locked.
			setTouchInputMode(3);
			statsScreenBRAIN.retryOnTouchUpHit();
		}
	}
	
	//=============================================================//
	//==================== Intermediate Functions =================//
	//=============================================================//	
	void cacheTouchInfos(){
		// All three values come from touch index 0, which is only the first finger in the list
		// when several are down.
		currentFingerID = Input.GetTouch(0).fingerId;
		tempTouchPos = Input.GetTouch(0).position;
		currentTouchPhase = Input.GetTouch(0).phase;
	}
	
	void cacheTouchCount(){
		touchCountLen = Input.touchCount;
	}
	
	/// <summary>
	/// Called internally with 3 after a completed tap; other objects can call it to restore mode 0,
	/// 1 or 2.
	/// </summary>
	public void setTouchInputMode(int newModeIndex){
		inputMode = newModeIndex;
	}
}
