/*
 * While the dodo is inside the trigger, spins wheelAnim around its Y axis, and it stops when the
 * dodo leaves.
 */
using UnityEngine;

public class LOCOMOTION_drill : MonoBehaviour {
	
	//-------
	
    public Transform wheelAnim;
    
    private bool isActivated = false;
    
    public float speed = 250;
	
	//-------
	
	// Update is called once per frame
	void Update () {
       
        if(isActivated == true){
            // Scaling by deltaTime keeps the spin independent of frame rate: a speed of 250 gives
            // 250 degrees per second.
            wheelAnim.Rotate(0, speed * Time.deltaTime, 0);
        }
        
	}
    
    #region isTouched functions and coroutines
	
	void OnTriggerEnter (Collider hit){
		
        if(hit.tag == "CharCtrl_dodo"){
            isActivated =  true;
        }
		
	}
	
	void OnTriggerExit (Collider hit){
        
        if(hit.tag == "CharCtrl_dodo"){
            isActivated =  false;
        }
        
	}
	
	#endregion
	
}
