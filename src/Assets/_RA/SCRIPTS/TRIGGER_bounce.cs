using UnityEngine;

/// <summary>
/// Bounces only a collider tagged CharCtrl_dodo. SendMessage requires an interactiveBounce(float)
/// receiver, and BRAIN_dodo ignores the call while grounded.
/// </summary>
public class TRIGGER_bounce : MonoBehaviour {
	///////////
	// the force for the bounce
	///////////
	public float bounceySpeed;
	
	///////////
	// check success
	///////////
	
	// if the dodo hits the trigger bounce!
	void OnTriggerEnter (Collider hit){
		///////////
		// if collider is dodo, then bounce
		///////////
		if(hit.tag == "CharCtrl_dodo") {
			// AKA bounce up really high!
			hit.SendMessage("interactiveBounce", bounceySpeed);
		}
	}
}
