/*
 * Turns screen touches into button presses for a three-page menu and passes them to mainMenuBRAIN.
 * Update reads only the first touch each frame. For the page in pageIndex, it records which finger
 * pressed which button and raises Down, Up and UpHit flags. FixedUpdate later reads and clears
 * those flags, calls the matching brain methods and may switch pageIndex. Pages 0, 1 and 2 are the
 * main, options and reset menus; index 3, set after several buttons, matches no case and stops
 * both input and actions until setpageIndex is called again.
 */
using UnityEngine;
using System.Collections;

public class input_touch_mainMenu : MonoBehaviour {
	//touch
	public GUITexture touchButtonPlay;
	public GUITexture touchButtonTutorial;
	public GUITexture touchButtonCostumes;
	public GUITexture touchButtonOptions;
	public GUITexture touchButtonLanguages;
	public GUITexture touchButtonMusic;
	public GUITexture touchButtonReset;
	public GUITexture touchButtonCredits;
	public GUITexture touchButtonBack;
	public GUITexture touchBuyFull;
	public GUIText touchButtonResetYes;
	public GUIText touchButtonResetNo;
	
	/// <summary>
	/// Finger id of touch 0 in the current frame, compared against the stored per-button ids when a
	/// touch ends.
	/// </summary>
	private int currentFingerID;
		
	//button finger IDs
	private int playFingerID;
	private int tutorialFingerID;
	private int costumeFingerID;
	private int optionsFingerID;
	private int languagesFingerID;
	private int musicFingerID;
	private int resetFingerID;
	private int creditsFingerID;
	private int backFingerID;
	private int resetYesFingerID;
	private int resetNoFingerID;
	private int buyFullFingerID;
	
	//main menu bool flags
	private bool touchPlayDown;
	private bool touchPlayUp;
	private bool touchPlayUpHit;
	
	private bool touchTutorialDown;
	private bool touchTutorialUp;
	private bool touchTutorialUpHit;
	
	private bool touchCostumesDown;
	private bool touchCostumesUp;
	private bool touchCostumesUpHit;
	
	private bool touchOptionsDown;
	private bool touchOptionsUp;
	private bool touchOptionsUpHit;

	//options menu 2
	private bool touchLanguagesDown;
	private bool touchLanguagesUp;
	private bool touchLanguagesUpHit;
	
	private bool touchMusicDown;
	private bool touchMusicUp;
	private bool touchMusicUpHit;
	
	private bool touchResetDown;
	private bool touchResetUp;
	private bool touchResetUpHit;
	
	private bool touchCreditsDown;
	private bool touchCreditsUp;
	private bool touchCreditsUpHit;
	
	private bool touchBackDown;
	private bool touchBackUp;
	private bool touchBackUpHit;
	
	//options menu 3
	private bool touchResetYesDown;
	private bool touchResetYesUp;
	private bool touchResetYesUpHit;
	
	private bool touchResetNoDown;
	private bool touchResetNoUp;
	private bool touchResetNoUpHit;
	
	//buy full
	private bool touchBuyFullDown;
	private bool touchBuyFullUp;
	private bool touchBuyFullUpHit;
	
	private int touchCountLen;
	private Vector2 tempTouchPos;
	private TouchPhase currentTouchPhase;
	
	public BRAIN_mainMenu mainMenuBRAIN;
	private bool disableInputs;
	
	private int pageIndex;		// if 0 inputs for menu one, if 1 then inputs for menu 2, if 2 then inputs for the reset menu
	
	
	void Start() {//getting rid of the original finger ids, we use them only if down
		// -1 marks that no finger holds the button, so nothing counts as held until a touch begins
		// on it; pageIndex keeps its default 0, so the main page is active first.
		playFingerID = -1;
		tutorialFingerID = -1;
		costumeFingerID = -1;
		optionsFingerID = -1;
		languagesFingerID = -1;
		musicFingerID = -1;
		resetFingerID = -1;
		creditsFingerID = -1;
		backFingerID = -1;
		resetYesFingerID = -1;
		resetNoFingerID = -1;
		buyFullFingerID = -1;
	}
	
	
	
// ************************************** INPUT VOIDS *********************************
	void Update () {
		// Input is read every rendered frame so Began and Ended phases are caught; only the active
		// page's buttons are tested.
		switch(pageIndex){
			case 0	: // normal menu		
			inputMenuOneTouchCheck();
			break;
			
			case 1	: // options menu
			inputMenuTwoTouchCheck();
			break;
			
			case 2	: // reset menu
			inputResetMenuTouchCheck();
			break;
			
		}
	}
// ************************************** ACTION RECEIVERS *********************************
	
	void FixedUpdate () {
		// Actions run in the fixed-step loop on flags raised by Update; if a flag is raised twice
		// before a fixed step runs, it is acted on once.
		switch(pageIndex){
			case 0	: // normal menu
			actionsMenuOneCheck();
			break;
			
			case 1	: // options menu
			actionsMenuTwoCheck();
			break;
			
			case 2	: // reset menu
			actionsResetMenuCheck();
			break;
			
		}
	}	
	
	
	
	
// **+++++******** INPUT METHODS ******+++++ **
	public void setpageIndex (int neuIndex){
		// Called from the action methods after a confirmed release; the new page takes effect in
		// the next Update and FixedUpdate.
		pageIndex = neuIndex;
	}
	
	

	
	
	
	//****************** INPUT VOIDS **************************
	//main menu inputs
	void inputMenuOneTouchCheck(){
		// Only touch 0 is examined, so with two fingers down the second one's presses and lifts
		// are ignored.
		touchCountLen = Input.touchCount;
		if(touchCountLen >0){
			//the finger ID
			currentFingerID = Input.GetTouch(0).fingerId;
			//the new position of this finger
			tempTouchPos = Input.GetTouch(0).position;
			//which phase is it in
			currentTouchPhase = Input.GetTouch(0).phase;

			
			// Moved and Stationary phases match no case, so sliding off a button is only judged at
			// release.
			switch(currentTouchPhase){
				
				case TouchPhase.Began 		:
				// Buttons are tested in this order and the first hit wins, so where textures
				// overlap Play takes priority over Tutorial, Costumes, Options and Buy Full.
				if(touchButtonPlay.HitTest(tempTouchPos)){
					playFingerID = currentFingerID;
					touchPlayDown = true;
				}else if(touchButtonTutorial.HitTest(tempTouchPos)){
					tutorialFingerID = currentFingerID;
					touchTutorialDown = true;
				}else if(touchButtonCostumes.HitTest(tempTouchPos)){
					costumeFingerID = currentFingerID;
					touchCostumesDown = true;
				}else if(touchButtonOptions.HitTest(tempTouchPos)){
					optionsFingerID = currentFingerID;
					touchOptionsDown = true;
				}else if(touchBuyFull.HitTest(tempTouchPos)){
					buyFullFingerID = currentFingerID;
					touchBuyFullDown = true;
				}
				break;
				// Ended and Canceled share one path, so a cancelled touch still raises Up and, if
				// it is over the button, UpHit.
				case TouchPhase.Ended 		:
				case TouchPhase.Canceled 	:
					// The id is cleared first so the same finger is not matched to this button
					// again. Example: finger 0 begins on Play, slides off and lifts; playFingerID
					// returns to -1 and touchPlayUp is set but touchPlayUpHit is not.
					if(currentFingerID == playFingerID){
						playFingerID = -1;
						touchPlayUp = true;
						if(touchButtonPlay.HitTest(tempTouchPos)){
							touchPlayUpHit = true;
							// This break leaves the whole switch, so once a release lands on its
							// button no later button is checked for the same finger.
							break;
						}
					}
					if(currentFingerID == tutorialFingerID){
						tutorialFingerID = -1;
						touchTutorialUp = true;
						if(touchButtonTutorial.HitTest(tempTouchPos)){
							touchTutorialUpHit = true;
							break;
						}
					}
					if(currentFingerID == costumeFingerID){
						costumeFingerID = -1;
						touchCostumesUp = true;
						if(touchButtonCostumes.HitTest(tempTouchPos)){
							touchCostumesUpHit = true;
							break;
						}
					}
					if(currentFingerID == optionsFingerID){
						optionsFingerID = -1;
						touchOptionsUp = true;
						if(touchButtonOptions.HitTest(tempTouchPos)){
							touchOptionsUpHit = true;
							break;
						}
					}
					if(currentFingerID == buyFullFingerID){
						buyFullFingerID = -1;
						touchBuyFullUp = true;
						if(touchBuyFull.HitTest(tempTouchPos)){
							touchBuyFullUpHit = true;
							break;
						}
					}
				
				break;
			}
		}
	}
	
	
	//options menu 2
	void inputMenuTwoTouchCheck(){
		touchCountLen = Input.touchCount;
		if(touchCountLen >0){
			//the finger ID
			currentFingerID = Input.GetTouch(0).fingerId;
			//the new position of this finger
			tempTouchPos = Input.GetTouch(0).position;
			//which phase is it in
			currentTouchPhase = Input.GetTouch(0).phase;

			
			switch(currentTouchPhase){
				
				case TouchPhase.Began 		:
				// Buy Full is reachable from this page too and is tested last, after the five
				// options buttons.
				if(touchButtonLanguages.HitTest(tempTouchPos)){
					languagesFingerID = currentFingerID;
					touchLanguagesDown = true;
				}else if(touchButtonMusic.HitTest(tempTouchPos)){
					musicFingerID = currentFingerID;
					touchMusicDown = true;
				}else if(touchButtonReset.HitTest(tempTouchPos)){
					resetFingerID = currentFingerID;
					touchResetDown = true;
				}else if(touchButtonCredits.HitTest(tempTouchPos)){
					creditsFingerID = currentFingerID;
					touchCreditsDown = true;
				}else if(touchButtonBack.HitTest(tempTouchPos)){
					backFingerID = currentFingerID;
					touchBackDown = true;
				}else if(touchBuyFull.HitTest(tempTouchPos)){
					buyFullFingerID = currentFingerID;
					touchBuyFullDown = true;
				}
				break;

				case TouchPhase.Ended 		:
				case TouchPhase.Canceled 	:
					// Same release rule as the main page: match the stored id, clear it, raise Up,
					// and raise UpHit only if the lift is over the button.
					if(currentFingerID == languagesFingerID){
						languagesFingerID = -1;
						touchLanguagesUp = true;
						if(touchButtonLanguages.HitTest(tempTouchPos)){
							touchLanguagesUpHit = true;
							break;
						}
					}
					if(currentFingerID == musicFingerID){
						musicFingerID = -1;
						touchMusicUp = true;
						if(touchButtonMusic.HitTest(tempTouchPos)){
							touchMusicUpHit = true;
							break;
						}
					}
					if(currentFingerID == resetFingerID){
						resetFingerID = -1;
						touchResetUp = true;
						if(touchButtonReset.HitTest(tempTouchPos)){
							touchResetUpHit = true;
							break;
						}
					}
					if(currentFingerID == creditsFingerID){
						creditsFingerID = -1;
						touchCreditsUp = true;
						if(touchButtonCredits.HitTest(tempTouchPos)){
							touchCreditsUpHit = true;
							break;
						}
					}
					if(currentFingerID == backFingerID){
						backFingerID = -1;
						touchBackUp = true;
						if(touchButtonBack.HitTest(tempTouchPos)){
							touchBackUpHit = true;
							break;
						}
					}
					if(currentFingerID == buyFullFingerID){
						buyFullFingerID = -1;
						touchBuyFullUp = true;
						if(touchBuyFull.HitTest(tempTouchPos)){
							touchBuyFullUpHit = true;
							break;
						}
					}
				
				break;
			}
		}
	}
	
	
	
	//options menu 3
	void inputResetMenuTouchCheck(){
		touchCountLen = Input.touchCount;
		if(touchCountLen >0){
			//the finger ID
			currentFingerID = Input.GetTouch(0).fingerId;
			//the new position of this finger
			tempTouchPos = Input.GetTouch(0).position;
			//which phase is it in
			currentTouchPhase = Input.GetTouch(0).phase;

			
			switch(currentTouchPhase){
				
				case TouchPhase.Began 		:
				// The reset page has only the Yes and No text buttons, hit-tested the same way as
				// the textures on the other pages.
				if(touchButtonResetYes.HitTest(tempTouchPos)){
					resetYesFingerID = currentFingerID;
					touchResetYesDown = true;
				}else if(touchButtonResetNo.HitTest(tempTouchPos)){
					resetNoFingerID = currentFingerID;
					touchResetNoDown = true;
				}
				break;

				case TouchPhase.Ended 		:
				case TouchPhase.Canceled 	:
					// If the finger lifts off Yes, Up is raised without UpHit and the check falls
					// through to No, which matches only if the same id is stored there.
					if(currentFingerID == resetYesFingerID){
						resetYesFingerID = -1;
						touchResetYesUp = true;
						if(touchButtonResetYes.HitTest(tempTouchPos)){
							touchResetYesUpHit = true;
							break;
						}
					}
					if(currentFingerID == resetNoFingerID){
						resetNoFingerID = -1;
						touchResetNoUp = true;
						if(touchButtonResetNo.HitTest(tempTouchPos)){
							touchResetNoUpHit = true;
							break;
						}
					}
				break;
			}
		}
	}










// ************************************** ACTION RECEIVERS METHODS *********************************
	
	//main menu actions
	void actionsMenuOneCheck(){
		// Each button is handled as Down, Up, then UpHit, so a quick tap that raised all three
		// before this step reaches the brain as press, release, confirm in one call.
		if(touchPlayDown){
			touchPlayDown = false;
			mainMenuBRAIN.buttonPlayTouchDown();
		}
		if(touchPlayUp){
			touchPlayUp = false;
			mainMenuBRAIN.buttonPlayTouchUp();
		}
		if(touchPlayUpHit){
			touchPlayUpHit = false;
			// Index 3 matches no page, so after Play is confirmed all menu input stops; the rest
			// of this method still runs in this call and delivers any other flags already raised.
			setpageIndex(3);
			mainMenuBRAIN.buttonPlayTouchUpHit();
		}



		if(touchTutorialDown){
			touchTutorialDown = false;
			mainMenuBRAIN.buttonTutorialTouchDown();
		}
		if(touchTutorialUp){
			touchTutorialUp = false;
			mainMenuBRAIN.buttonTutorialTouchUp();
		}
		if(touchTutorialUpHit){
			touchTutorialUpHit = false;
			setpageIndex(3);
			mainMenuBRAIN.buttonTutorialTouchUpHit();
		}



		if(touchCostumesDown){
			touchCostumesDown = false;
			mainMenuBRAIN.buttonCostumesTouchDown();
		}
		if(touchCostumesUp){
			touchCostumesUp = false;
			mainMenuBRAIN.buttonCostumesTouchUp();
		}
		if(touchCostumesUpHit){
			touchCostumesUpHit = false;
			setpageIndex(3);
			mainMenuBRAIN.buttonCostumesTouchUpHit();
		}



		if(touchOptionsDown){
			touchOptionsDown = false;
			mainMenuBRAIN.buttonOptionsTouchDown();
		}
		if(touchOptionsUp){
			touchOptionsUp = false;
			mainMenuBRAIN.buttonOptionsTouchUp();
		}
		if(touchOptionsUpHit){
			// Options is the only main-page button that opens another page here, switching to the
			// options page.
			setpageIndex(1);
			touchOptionsUpHit = false;
			mainMenuBRAIN.buttonOptionsTouchUpHit();
		}
		
		
		
		if(touchBuyFullDown){
			touchBuyFullDown = false;
			mainMenuBRAIN.buttonBuyFullTouchDown();
		}
		if(touchBuyFullUp){
			touchBuyFullUp = false;
			mainMenuBRAIN.buttonBuyFullTouchUp();
		}
		if(touchBuyFullUpHit){
			touchBuyFullUpHit = false;
			// The coroutine sends a second buttonBuyFullTouchUp one second after the confirm,
			// whatever page is active by then.
			StartCoroutine(buyButtonTimeFun());
			mainMenuBRAIN.buttonBuyFullTouchUpHit();
		}
	}
	
	
	//options menu 1 actions
	void actionsMenuTwoCheck(){
		if(touchLanguagesDown){
			touchLanguagesDown = false;
			mainMenuBRAIN.buttonLanguageTouchDown();
		}
		if(touchLanguagesUp){
			touchLanguagesUp = false;
			mainMenuBRAIN.buttonLanguageTouchUp();
		}
		// Languages and Credits, like Play, set index 3 and freeze this script's input; Music
		// leaves the page unchanged so it can be tapped repeatedly.
		if(touchLanguagesUpHit){
			touchLanguagesUpHit = false;
			setpageIndex(3);
			mainMenuBRAIN.buttonLanguageTouchUpHit();
		}



		if(touchMusicDown){
			touchMusicDown = false;
			mainMenuBRAIN.buttonMusicTouchDown();
		}
		if(touchMusicUp){
			touchMusicUp = false;
			mainMenuBRAIN.buttonMusicTouchUp();
		}
		if(touchMusicUpHit){
			touchMusicUpHit = false;
			mainMenuBRAIN.buttonMusicTouchUpHit();
		}



		if(touchResetDown){
			touchResetDown = false;
			mainMenuBRAIN.buttonResetTouchDown();
		}
		if(touchResetUp){
			touchResetUp = false;
			mainMenuBRAIN.buttonResetTouchUp();
		}
		if(touchResetUpHit){
			touchResetUpHit = false;
			// Reset opens the confirmation page handled by inputResetMenuTouchCheck.
			setpageIndex(2);
			mainMenuBRAIN.buttonResetTouchUpHit();
		}



		if(touchCreditsDown){
			touchCreditsDown = false;
			mainMenuBRAIN.buttonCreditsTouchDown();
		}
		if(touchCreditsUp){
			touchCreditsUp = false;
			mainMenuBRAIN.buttonCreditsTouchUp();
		}
		if(touchCreditsUpHit){
			touchCreditsUpHit = false;
			setpageIndex(3);
			mainMenuBRAIN.buttonCreditsTouchUpHit();
		}



		if(touchBackDown){
			touchBackDown = false;
			mainMenuBRAIN.buttonBackTouchDown();
		}
		if(touchBackUp){
			touchBackUp = false;
			mainMenuBRAIN.buttonBackTouchUp();
		}
		if(touchBackUpHit){
			touchBackUpHit = false;
			// Back returns to the main page.
			setpageIndex(0);
			mainMenuBRAIN.buttonBackTouchUpHit();
		}
		
		
		if(touchBuyFullDown){
			touchBuyFullDown = false;
			mainMenuBRAIN.buttonBuyFullTouchDown();
		}
		if(touchBuyFullUp){
			touchBuyFullUp = false;
			mainMenuBRAIN.buttonBuyFullTouchUp();
		}
		if(touchBuyFullUpHit){
			touchBuyFullUpHit = false;
			StartCoroutine(buyButtonTimeFun());
			mainMenuBRAIN.buttonBuyFullTouchUpHit();
		}
	}
	
	//options menu 2 actions
	void actionsResetMenuCheck(){
		if(touchResetYesDown){
			touchResetYesDown = false;
			mainMenuBRAIN.buttonResetYesTouchDown();
		}
		if(touchResetYesUp){
			touchResetYesUp = false;
			mainMenuBRAIN.buttonResetYesTouchUp();
		}
		if(touchResetYesUpHit){
			touchResetYesUpHit = false;
			// Confirming Yes freezes input with index 3, while No goes back to the options page at
			// index 1.
			setpageIndex(3);
			mainMenuBRAIN.buttonResetYesTouchUpHit();
		}



		if(touchResetNoDown){
			touchResetNoDown = false;
			mainMenuBRAIN.buttonResetNoTouchDown();
		}
		if(touchResetNoUp){
			touchResetNoUp = false;
			mainMenuBRAIN.buttonResetNoTouchUp();
		}
		if(touchResetNoUpHit){
			touchResetNoUpHit = false;
			setpageIndex(1);
			mainMenuBRAIN.buttonResetNoTouchUpHit();
		}
	}
	
	
	
	
	
	/// <summary>
	/// Waits one second of scaled game time, so it depends on Time.timeScale, then calls the Buy
	/// Full Up handler again.
	/// </summary>
	IEnumerator buyButtonTimeFun(){
		yield return new WaitForSeconds(1.0f);
		mainMenuBRAIN.buttonBuyFullTouchUp();
	}
}
