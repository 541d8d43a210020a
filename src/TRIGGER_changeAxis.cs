/*
 * On trigger enter it sends one command to every TRIGGER_travellingMachine found at Awake. A
 * killTravel of 0 or 1 stops the plus or minus machine that holds the dodo. Any other value sets
 * every machine's axis and, with reverseSpeed, flips its gear. On exit horizontalAxis is toggled,
 * so the next entry sets the other axis, and every machine's engine is re-armed.
 */
using UnityEngine;

public class TRIGGER_changeAxis : MonoBehaviour {

	GameObject[] travelMachineThrottleGameObjects;
	TRIGGER_travellingMachine[] travellingMachineTRIGGER;

	public bool horizontalAxis;
	public bool reverseSpeed;
	bool tempAxis;
	public int killTravel = 2;

	void Awake(){
		// This lookup runs once, so the array holds only the throttles that exist at this Awake.
		travelMachineThrottleGameObjects = GameObject.FindGameObjectsWithTag("travellingMachineThrottle");
		travellingMachineTRIGGER = new TRIGGER_travellingMachine[travelMachineThrottleGameObjects.Length];
		for(int i = 0; i < travellingMachineTRIGGER.Length; i++){
			travellingMachineTRIGGER[i] = travelMachineThrottleGameObjects[i].GetComponent<TRIGGER_travellingMachine>();
		}
	}
	void OnTriggerEnter(){
		switch(killTravel){
			case 0:{
				for(int i = 0; i < travellingMachineTRIGGER.Length; i++){
					travellingMachineTRIGGER[i].killTravelAdd();
				}
			} break;
			case 1:{
				for(int i = 0; i < travellingMachineTRIGGER.Length; i++){
					travellingMachineTRIGGER[i].killTravelMinus();
				}
			} break;
			default:{
				if(horizontalAxis){
					for(int i = 0; i < travellingMachineTRIGGER.Length; i++){
						travellingMachineTRIGGER[i].axisHorizontal();
					}
				}
				else{
					for(int i = 0; i < travellingMachineTRIGGER.Length; i++){
						travellingMachineTRIGGER[i].axisVertical();
					}
				}
				if(reverseSpeed){
					for(int i = 0; i < travellingMachineTRIGGER.Length; i++){
						travellingMachineTRIGGER[i].reverseGear();
					}
				}
			}break;
		}
	}
	void OnTriggerExit(){
		if(horizontalAxis){
			horizontalAxis = false;
		}
		else{
			horizontalAxis = true;
		}
		for(int i = 0; i < travellingMachineTRIGGER.Length; i++){
			travellingMachineTRIGGER[i].startEngine();
		}
	}
}
