/*
 * A level door that reads its saved lock state from roomName + "isLocked". After short delays it
 * picks one of three modes: locked with a key, locked without one, or unlocked. Entering and
 * leaving the trigger runs that mode's GUI: the lock icon and text together with the HUD's
 * door-lock input, an egg reminder, or the icon plus egg stats. unlockDoor uses up the key if
 * needed, saves the door state and checkpoint, and loads the loading screen. Start must run
 * getInitialLockStatus before choosing the text, and must read the key before setting the mode.
 */
using UnityEngine;
using System.Collections;

public class TRIGGER_doorLock : MonoBehaviour {
    
    /// <summary>
    /// lockDoor keeps this and isLockedInt in step: true with 1, false with 0.
    /// </summary>
    public bool isLocked = false; //used to determine behaviour
	
	public int isLockedInt = 0; //stored in player prefs
	
	public  bool hasKey = false;
	
	public int doorIndexNum = 0;
    
	private BRAIN_state stateBRAIN;
	
	public BRAIN_language languageBRAIN;
    
	public brain_lockJewel lockJewelBrain;
	
	private CONTROL_initialPosition initialPostionCONTROL;
	
	public string roomName = "NONE";
	private string rawLevelName;
	
	//------------
	
	private int levelEggCount;
	private int levelMaxEggCount;
	
	public int languageIndex;
	
	public TRIGGER_exitDoor exitDoorTRIGGER;
	
	private Collider meinCollider;
	
	public touchFunctions_GUITEXT doorStatsTextFuncs;
	public touchFunctions_GUITEXTURE doorStatsGuiFuncs;
	public touchFunctions_GUITEXT doorLockUnlockTextFuncs;
	public touchFunctions_GUITEXT doorLockEnterTextFuncs;
	private touchFunctions_GUITEXT doorLockTextFuncs;
	public touchFunctions_GUITEXTURE doorLockGuiFuncs;
    public BRAIN_guiHudTouch guiHudTouchBRAIN;
    
	private TRIGGER_doorLock meinDoorLock;
	
	public TRIGGER_tutMessage eggReminderGUI;
	
	public BRAIN_keys keyBRAIN;
	
	private int doorLockModeIndex;
	
	private bool inDisableTimer = false;
    
    private bool useLockIcon = false;
	
	//------------
	
	void Awake (){
		meinDoorLock = GetComponent<TRIGGER_doorLock>();
		stateBRAIN = GameObject.FindWithTag("BRAIN_game").GetComponent<BRAIN_state>();
		initialPostionCONTROL = GameObject.FindWithTag("doorRoomInitPosControl").GetComponent<CONTROL_initialPosition>();
		// Drops the final digit so egg stats can be looked up per level, for example "cave3"
		// becomes "cave".
		rawLevelName = roomName.Remove((roomName.Length - 1)); //remove last char of roomName - should be an integer
		
		gameObject.layer = 12;
		
		meinCollider = collider;
	}
	
	void Start (){
		getInitialLockStatus();
		
		
		// Runs after the lock status is loaded, because that is what sets isLocked. Locked doors
		// show the unlock text; open doors show the enter text.
		doorLockTextFuncs = isLocked ? doorLockUnlockTextFuncs : doorLockEnterTextFuncs;
		
		Invoke("getKeyStatus", 0.15f);
		
		// Runs 0.05 s after getKeyStatus, so the key flag is already set when the mode is chosen.
		Invoke("setDoorLockBehaviour", 0.2f); //gives stateBRAIN time to setup
	}
    
    void getKeyStatus (){
        hasKey = keyBRAIN.hasKey;
	}
	
	#region player prefs functions and non behavioural functions
	
	/*player prefs stored:
		int - isLocked, as int
	
	*/
	
	//------
	
	void getLanguageIndex (){
		languageIndex = languageBRAIN.languageIndex;
	}
	
	void getEggStats (){
		levelEggCount = PlayerPrefs.GetInt(rawLevelName + "EggCount");
		levelMaxEggCount = PlayerPrefs.GetInt(rawLevelName + "MaxEggCount");
	}
	
	//-------
    
    public void enableSelf (){
        meinCollider.enabled = true;
    }
	
	#endregion
	
	#region isTouched functions and coroutines
	
	void OnTriggerEnter (){
		doorTriggerEnterCheck();
	}
	
	void OnTriggerExit () {	
		doorTriggerExitCheck();
	}
	
	#endregion
	
	//-------

	#region key and door functions
	
	public void unlockDoor (){
		
		// Only a locked door uses up the key. An open door skips straight to saving and loading.
		if(isLocked){
			lockDoor(false);
			doorLockTextFuncs.fadeOff();
			doorLockGuiFuncs.fadeOff();
			lockJewelBrain.activateJewel();
			lockJewelBrain.jewelSparklesEnable();
			PlayerPrefs.SetInt("doorKey", 0);
		}
		
        initialPostionCONTROL.setPrefs(doorIndexNum);
		// isLockedInt is now always 0, whether the door was just unlocked or was already open.
		PlayerPrefs.SetInt(roomName + "isLocked", isLockedInt);
		PlayerPrefs.SetString("statsScreenLevelName", roomName);
        
        // Creating this key stops CONTROL_firstAnnounce from enabling its message collider on
        // later loads.
        PlayerPrefs.SetInt("firstDoor", 0);
        
		stateBRAIN.setCurrentLevelCheckPoint(roomName);
		
		stateBRAIN.loadLoadingScreen("loadingScreen");
	}
	
	#endregion
	
	//-------
	
	#region boolean toggles
	
	void lockDoor (bool locked){
		if(locked){
			isLocked = true;
			isLockedInt = 1;
		}else{
			isLocked = false;
			isLockedInt = 0;
		}
		
	}
    
    void insertDoorLock (){
        // Hands this door to the HUD touch brain before telling it the dodo is at a door.
        guiHudTouchBRAIN.doorLockTrigger = meinDoorLock;
        //gui show animation
        guiHudTouchBRAIN.atDoor();
    }
    
    void awayFromDoor (){
        guiHudTouchBRAIN.awayFromDoor();
    }
    
    void enableDoorLockfuncs (){
        guiHudTouchBRAIN.useDoorLock = true;
    }
    
    void disableDoorLockFuncs (){
        guiHudTouchBRAIN.useDoorLock = false;
    }
	
	#endregion
	
	#region door trigger functions setup
	
	void setDoorLockBehaviour (){
		
		if(isLocked){
			
			if(hasKey){
				// Mode 0 is set when the door is locked and the key is held.
				doorLockModeIndex = 0; //door has key -> play key unlock behaviour
			}else{
				// Mode 1 is set when the door is locked and there is no key.
				doorLockModeIndex = 1; //door does not have key -> play key missing -> gui behaviour
			}
			
		}else{
			// Mode 2 is set when the door is already unlocked.
			doorLockModeIndex = 2; //door is unlocked -> play stat behaviour
		}
		
	}
	
	void doorTriggerEnterCheck (){
		
		switch(doorLockModeIndex){
			case 0:
				insertDoorLock();
                // The HUD's door-lock input only becomes active 0.15 s after entry.
                Invoke("enableDoorLockfuncs", 0.15f);
                useLockIcon = true;
				doorLockGuiFuncs.fadeOn();
				doorLockTextFuncs.fadeOn();
				break;
			case 1:
				// Without a key, the door only shows the egg reminder.
				eggReminderGUI.enableGui();
				break;
			case 2:
                insertDoorLock();
                Invoke("enableDoorLockfuncs", 0.15f);
                useLockIcon = true;
				doorLockGuiFuncs.fadeOn();
				doorLockTextFuncs.fadeOn();
                // Egg stats are loaded only for doors that were open at start, which matches this
                // mode. 4 collected of 10 shows "4/10".
                doorStatsTextFuncs.setNewText(levelEggCount + "/" + levelMaxEggCount);
                lockJewelBrain.useIcon = true;
                lockJewelBrain.enableStatTrail();
				break;
			default:
				break;
		}
		
	}
	
	void doorTriggerExitCheck (){
		
		switch(doorLockModeIndex){
			case 0:
                disableDoorLockFuncs();
                useLockIcon = false;
				doorLockGuiFuncs.fadeOff();
				doorLockTextFuncs.fadeOff();
                // Fades off now and again after 0.25 s unless the dodo has come back in by then.
                // useLockIcon becomes true again on re-entry.
                if(!inDisableTimer){
                    StartCoroutine("DoorLockDisableCheck");
                }
                awayFromDoor();
				break;
			case 1:
				eggReminderGUI.disableGui();
				break;
			case 2:
                disableDoorLockFuncs();
                lockJewelBrain.useIcon = false;
                lockJewelBrain.disableStatTrail();
                useLockIcon = false;
				doorLockGuiFuncs.fadeOff();
				doorLockTextFuncs.fadeOff();
                if(!inDisableTimer){
                    StartCoroutine("DoorLockDisableCheck");
                }
                awayFromDoor();
				break;
			default:
				break;
		}
		
	}
    
    IEnumerator DoorLockDisableCheck (){
        inDisableTimer = true;
        yield return new WaitForSeconds(0.25f);
        if(!useLockIcon){
            doorLockGuiFuncs.fadeOff();
            doorLockTextFuncs.fadeOff();
        }
        inDisableTimer = false;
    }
	
	#endregion
	
	#region load initial lock status
	
	void getInitialLockStatus (){
	
		// "NONE" is the unset default. Lock state is then left at its inspector value and only a
		// warning is logged.
		if(roomName != "NONE"){ // check if door name has been changed from default
			if(PlayerPrefs.HasKey(roomName + "isLocked")){ //check if data exists for this level
				// A saved 1 locks the door. Any other saved value unlocks it, lights the jewel and
				// loads the egg stats.
				if(PlayerPrefs.GetInt(roomName + "isLocked") == 1){ //data = 1, door is locked
					lockDoor (true);
					
				}else{ //data = 0, door is unlocked
					lockDoor (false);
					lockJewelBrain.activateJewel();
					getEggStats();
				}
			}else{ //no data exists for this room; must be locked
				// A room with no saved data starts locked.
				lockDoor (true);
			}
		}else{
			Debug.Log(this.gameObject + " does not have a room name. CHANGE IT!");
		}
		
	}
	
	#endregion
    
   
    
}
