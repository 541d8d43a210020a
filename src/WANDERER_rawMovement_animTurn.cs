/*
 * Moves along local z at walkSpeed in each Update while activated. modifyDirection negates the
 * speed and alternates between the turn and turn-back animations at turnSpeed, tracked by
 * turnIndex.
 */
using UnityEngine;

public class WANDERER_rawMovement_animTurn : MonoBehaviour {

	public float walkSpeed = 1f;
	public float turnSpeed = 1f;
	public bool activated;
	int turnIndex;

	public Animation geoParent;
	
	public WANDERER_genericEnv_smoothMove smoothMoveFuncs;
	
	void Start () {
	
	}
	
	void Update () {
		if(activated){
			transform.Translate (0f, 0f, walkSpeed * Time.deltaTime);
		}
	}

	#region trigger methods
	void modifyDirection(){
		walkSpeed = (walkSpeed * -1f);
		// turnIndex only ever holds 0 or 1, so the two cases alternate on successive calls.
		switch(turnIndex){
			case 0:{
				geoParent.Play("wonderer_turn");
				geoParent["wonderer_turn"].speed = turnSpeed;
				turnIndex = 1;
			}break;
			case 1:{
				geoParent.Play ("wonderer_turnBack");
				geoParent["wonderer_turnBack"].speed = turnSpeed;
				turnIndex = 0;
			}break;
		}
	}
	#endregion

	void activateWonderer(){
		activated = true;
	}

	void deactivateWonderer(){
		activated = false;
	}

}
