/*
 * Presses neutralTRANS down 0.025 units while an object tagged CharCtrl_dodo is inside the
 * trigger, and raises it back on exit.
 */
using UnityEngine;

public class TRIGGER_neutralButton : MonoBehaviour {

	public Transform neutralTRANS;

	void OnTriggerEnter(Collider hit) {
		if(hit.tag == "CharCtrl_dodo"){
			neutralTRANS.Translate(0f, -0.025f, 0f);
		}
	}
	void OnTriggerExit(Collider hit) {
		if(hit.tag == "CharCtrl_dodo"){
			neutralTRANS.Translate(0f, 0.025f, 0f);
		}
	}
}
