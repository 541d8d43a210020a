/*
 * Runs the linked WANDERER_rawMovement while something is inside this trigger and stops it on
 * exit. startActive also starts it at Start.
 */
using UnityEngine;

public class TRIGGER_activateMechanicalWanderer : MonoBehaviour {

	public WANDERER_rawMovement wondererRawMovement;
	public bool startActive;

	void Awake(){
		gameObject.layer = 12;
	}

	void Start () {
		if(startActive){
			wondererRawMovement.activateWonderer();
		}
	}

	void OnTriggerEnter(){
		wondererRawMovement.activateWonderer();
	}

	void OnTriggerExit(){
		wondererRawMovement.deactivateWonderer();
	}
}
