/*
 * Turns on the message collider only while no "firstDoor" preference exists.
 */
using UnityEngine;

public class CONTROL_firstAnnounce : MonoBehaviour {
	
	public Collider messageCollider;
	
	//---------
	
	void Start (){
	
		if(!PlayerPrefs.HasKey("firstDoor")){
			messageCollider.enabled = true;
		}
	
	}
	
}
