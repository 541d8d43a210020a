/*
 * Entering this trigger calls exitLoad(3) on the linked BRAIN_state.
 */
using UnityEngine;

public class TRIGGER_tutorialExit : MonoBehaviour {

	public BRAIN_state stateBRAIN;
	// Use this for initialization
	void Awake () {
		gameObject.layer = 12;
	}
	
	void OnTriggerEnter(){
		stateBRAIN.exitLoad(3);
	}
}
