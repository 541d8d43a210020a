/*
 * Any collider entering the trigger attaches the dodo to this platform's transform, and any
 * collider leaving detaches it. The dodo is found by its tag in Start.
 */
using UnityEngine;

public class TRIGGER_movingPlatform : MonoBehaviour {
	
	//------
	
	private BRAIN_dodo dodoBrain;
	
	private Transform selfTrans;
	
	//------
	
	void Awake () {	
		gameObject.layer = 12;
	}
	
	void Start () {	
         selfTrans = transform;
        
        dodoBrain = GameObject.FindWithTag("CharCtrl_dodo").GetComponent<BRAIN_dodo>();
    }
	
	void OnTriggerEnter (Collider hit) {

        dodoBrain.attachToPlatform(selfTrans);

    }
    
    void OnTriggerExit (Collider hit){
        
        dodoBrain.detachFromPlatform();
        
    }
}
