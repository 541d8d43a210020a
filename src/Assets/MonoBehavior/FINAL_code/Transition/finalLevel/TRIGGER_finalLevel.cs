/*
 * Level-exit trigger. It disables whichever input scheme is active, freezes the player and hides
 * the HUD. After 2 s it records doorRoomLevel1 as the checkpoint, saves prefs and calls
 * exitLoad(1).
 */
using UnityEngine;
using System.Collections;

public class TRIGGER_finalLevel : MonoBehaviour {
	
	public BRAIN_dodoAnim dodoAnimBRAIN;
	public BRAIN_guiHudTouch guiHudBrain;
	public BRAIN_state stateBRAIN;
	
	public input_touch_gameplay touchInputScript;
	public input_mfi_gameplay mfiInputScript;
	
	void Awake() {
		gameObject.layer = 12;
	}
	
	void OnTriggerEnter(){
		// Touch input is checked first; when it is disabled, the controller input is assumed to be
		// the active one.
		if(touchInputScript.enabled){
			touchInputScript.disableInputs();
		}
		
		else{
			mfiInputScript.disableInputs();
		}
		
		dodoAnimBRAIN.hitFreezeMovement = true;
		guiHudBrain.hideGameplayGUI();
		guiHudBrain.hideHealthEggsGUI();
		
		StartCoroutine(toFinalCinematic());
		
	}
	
	IEnumerator toFinalCinematic(){
		yield return new WaitForSeconds(2f);
		
		exitLevel();
	}
	
	void exitLevel(){
		stateBRAIN.setCurrentLevelCheckPoint("doorRoomLevel1");
		// The checkpoint is set before saving, so the saved data already holds the new checkpoint.
		stateBRAIN.savePPrefsToDisk();
		stateBRAIN.exitLoad(1);
		
	}
}
