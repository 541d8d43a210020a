/*
 * Activates the linked LOCOMOTION_wonderer on trigger enter and pauses it on exit.
 */
using UnityEngine;

public class TRIGGER_activateWonderer : MonoBehaviour {

	public LOCOMOTION_wonderer wondererRawMovement;

	void Awake(){
		gameObject.layer = 12;
	}

	void OnTriggerEnter(){
		wondererRawMovement.activateWonderer();
	}
	
	void OnTriggerExit(){
		wondererRawMovement.pauseWonderer();
	}
}
