/*
 * Holds an inspector flag, inDoorRoom, marking the scene as the door room.
 */
using UnityEngine;

public class BRAIN_doors : MonoBehaviour {

	public bool inDoorRoom = false;

	void Start () {
		if(inDoorRoom){
			
		}
	}
	
	void Update () {	}
}
