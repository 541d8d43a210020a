/*
 * On the first entry of a CharCtrl_dodo-tagged collider, calls executeCommand on effectedObj, by
 * SendMessage if sendType, else BroadcastMessage to its children too; activateShizzle sets the
 * one-shot flag directly.
 */
using UnityEngine;
public class TRIGGER_simpleEnter : MonoBehaviour {

	public GameObject effectedObj;
	public string executeCommand;
	public bool sendType;
	public bool used = false;

	void Start(){
		used = false;
	}

	void OnTriggerEnter(Collider hit){
		
		if(hit.tag == "CharCtrl_dodo" && (used == false)){
			
			if(sendType == true)
			{
				effectedObj.SendMessage(executeCommand);
			}
			else
			{
				effectedObj.BroadcastMessage(executeCommand);
			}
			used = true;
			
		}
	
	}
	
	void activateShizzle(bool status){
		
		used = status;
	
		
	}
}
