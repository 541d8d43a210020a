/*
 * Plays the named animation once when a collider tagged CharCtrl_dodo enters the trigger;
 * resetTrap clears the used flag so it can fire again.
 */
using UnityEngine;
public class TRIGGER_activateAnim : MonoBehaviour {

	public Animation animObj;
	public string animName;
	
	public bool used = false;
	
	// Use this for initialization
	void Start () {
	
		used = false;
	}
	
	void OnTriggerEnter(Collider hit){
		
		if(hit.tag == "CharCtrl_dodo" && used == false){
			
			animObj.Play(animName);
			used = true;
			
		}
	
	}
	
	void resetTrap(){
		
		used = false;
	}
	
}
