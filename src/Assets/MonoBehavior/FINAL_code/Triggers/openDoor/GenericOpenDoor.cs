/*
 * Raises a door and spins its wheel while something stands in the trigger, stopping when released
 * or once above the height marker. Audio loops a moving clip until the door is up, then plays the
 * end clip. An optional floor button animates forward on entry and backward on exit.
 */
using UnityEngine;

public class GenericOpenDoor : MonoBehaviour {

	public Animation AnimNode;
	public Transform doorTrans;
	public Transform wheelRot;
	public bool useButtonAnim;
	public Transform doorHeightVector;
	public float doorSpeed = 1.0f;
	public float wheelSpeed = 40.0f;
	float doorMaxHeight;
	bool isActivated = false;
	public ANIM_floorButton buttonNode;
	
	
	public AudioSource doorAudio;
	public AudioClip movingAudioClip;
	public AudioClip endAudioClip;
	bool doorIsUp = false;
	
	void Awake () {
		gameObject.layer = 28;
	}
	
	void Start () {
		// Read once, so moving the marker after Start has no effect.
		doorMaxHeight = doorHeightVector.position.y;
	}

	void Update () {
		if(isActivated){
			doorMovement(true);
		}	
	}
	
	void OnTriggerEnter(){
		if(useButtonAnim){
			buttonNode.buttonPress(1);
		}
		// Movement happens in Update only while set, so leaving the trigger freezes the door where
		// it is.
		isActivated = true;
		if(!doorIsUp) {
			doorAudio.loop = true;
			doorAudio.clip = movingAudioClip;
			doorAudio.Play();
		}
			
	}
	
	void OnTriggerExit(){
		if(useButtonAnim){
			buttonNode.buttonPress(-1);
		}
		isActivated = false;
		if(!doorIsUp){
			doorAudio.loop = false;
			doorAudio.clip = endAudioClip;
			doorAudio.Play();
		}
	}
	
	void doorMovement(bool openDoor){
		// Moves while at or below the maximum, so the door can overshoot by one frame's step.
		// Example: at doorSpeed 1, a door 3 units below the marker takes about 3 s of standing.
		if(doorTrans.position.y <= doorMaxHeight){
			doorTrans.Translate(0, doorSpeed * Time.deltaTime, 0);
			wheelRot.Rotate(wheelSpeed * Time.deltaTime, 0, 0);
		}
		else if(doorIsUp == false) {
			// Set once, so the end clip plays once and later trigger events skip the moving and
			// end sounds.
			doorIsUp = true;
			doorAudio.loop = false;
			doorAudio.clip = endAudioClip;
			doorAudio.Play();
		}
	}
}
