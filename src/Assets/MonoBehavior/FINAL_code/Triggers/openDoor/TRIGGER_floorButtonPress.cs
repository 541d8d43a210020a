/*
 * Plays the floor button animation forward on entry and backward (speed -1) on exit.
 */
using UnityEngine;

public class TRIGGER_floorButtonPress : MonoBehaviour {

	public ANIM_floorButton floorButtonAnim;
	
	void Awake() {
		gameObject.layer = 12;
	}
	
	
	void OnTriggerEnter(){
		floorButtonAnim.buttonPress(1);	
	}
	
	void OnTriggerExit(){
		floorButtonAnim.buttonPress(-1);	
	}
}
