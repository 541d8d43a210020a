/*
 * The hub's exit door. If the "finalDoor" preference exists, Start raises the door by 1 unit and
 * enables every door-lock trigger. Otherwise, 0.1 s later, it checks the door locks: any locked
 * door clears allLevelsComplete and re-enables every lock trigger, and if none is locked a
 * beckoning message appears instead. Entering with all levels complete lifts the door in a
 * coroutine and plays the opening sound. Entering otherwise shows a rejection message, which is
 * hidden again on exit.
 */
using UnityEngine;
using System.Collections;

public class TRIGGER_exitDoor : MonoBehaviour {
	
	//----------
	
    public Transform maxHeight;
    
    public Transform doorTrans;
    
    public Transform wheelTrans;
    
    public TRIGGER_doorLock[] doorLockTrigger;
    
    private int doorLockLen;
    
    public int languageIndex;
    
    public BRAIN_language languageBRAIN;
    
    /// <summary>
    /// Starts true, and only checkDoorLocks sets it to false.
    /// </summary>
    public bool allLevelsComplete = true;
    
    public bool finalDoorEntered = false;
	
    public Vector3 openPosition;
    
    public AudioClip doorOpeningClip;
    public AudioClip doorOpenFinalClip;
    public AudioSource doorAudio;
	
	//----------
	
	private bool inTimer = false;
    
    private bool useSounds = true;
    
	//----------
	
	public TRIGGER_tutMessage beckonToExitGUI;
	
	public TRIGGER_tutMessage rejectFromExitGUI;
	
	//----------
	
	void Awake (){
		gameObject.layer = 12;
		doorLockLen = doorLockTrigger.Length;
	}

	//----------

	void Start (){
		
        checkIfFinalDoorEntered(); //if final door has been complete already -> move door
        
        if(finalDoorEntered == false){
            // The 0.1 s delay lets every door lock run Start and load isLocked before they are
            // checked.
            Invoke("checkDoorLocks", 0.1f);
        }else{
            //if final door entered -> enable all door locks
            for(int i = 0; i < doorLockLen; i++){
                doorLockTrigger[i].enableSelf();
            }
        }
        
	}
	
	void OnTriggerEnter (){
        //on dodo entry, do door thing
        if(finalDoorEntered == false){
		
            if(allLevelsComplete == true){
                // inTimer keeps a second lift coroutine from starting while one is running.
                if(inTimer == false){
                    StartCoroutine("activateDoorMechanism");
                }
                beckonToExitGUI.disableGui();
                // The opening clip plays on each entry until the lift has finished once.
                if(useSounds == true){
                    doorAudio.clip = doorOpeningClip;
                    doorAudio.Play();
                }
            }else{
                rejectFromExitGUI.enableGui();
            }

        }
    }
	
	void OnTriggerExit () {
        if(finalDoorEntered == false && allLevelsComplete == false){
            rejectFromExitGUI.disableGui();
        }
    }
    
    #region lifting function
    
    IEnumerator activateDoorMechanism (){
        inTimer = true;
        
        while(doorTrans.position.y < maxHeight.position.y){
            // Rises 0.25 units per second, one step per physics update, and can pass maxHeight by
            // up to one step. The wheel turns 64 degrees per second around X.
            doorTrans.Translate(0, 0.25f * Time.fixedDeltaTime, 0);
            wheelTrans.Rotate(64 * Time.fixedDeltaTime, 0, 0);
            yield return new WaitForFixedUpdate();
        }
        
        if(useSounds == true){
            // Clearing useSounds makes the final clip play once, and it silences any later entry
            // in this load.
            useSounds = false;
            doorAudio.loop = false;
            doorAudio.clip = doorOpenFinalClip;
            doorAudio.Play();
        }
        
        inTimer = false;
        
    }
    
    #endregion

    #region door lock check
    
    void checkDoorLocks (){

        //set behaviour depending on locks
        for(int i = 0; i < doorLockLen; i++){
            if(doorLockTrigger[i].isLocked == true){ 
                allLevelsComplete = false;
                // A single locked door is enough, so the scan stops at the first one.
                break;
            }
        }
            
        //re-enable triggers
        if(allLevelsComplete == false){
            for(int i = 0; i < doorLockLen; i++){
                doorLockTrigger[i].enableSelf();
            }
        }else{
            if(finalDoorEntered == false){
                beckonToExitGUI.enableGui();
            }
        }
    }
    
    #endregion
    
    void checkIfFinalDoorEntered (){
        if(PlayerPrefs.HasKey("finalDoor")){
            finalDoorEntered = true;
            openPosition = doorTrans.position;
            // The door is placed 1 unit higher in y, with no animation.
            openPosition.y = openPosition.y + 1;
            doorTrans.position = openPosition;
        }
    }
		
}
