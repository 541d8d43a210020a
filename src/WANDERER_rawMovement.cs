/*
 * Moves this object along local z (horizontal) or local y at walkSpeed per second while activated,
 * with one coroutine per activation. Waypoint triggers call modifyDirection, which plays a random
 * impact clip and negates walkSpeed. With withPause it also holds the speed at zero for
 * pauseLength seconds, optionally shaking an animation. Activation can also start the smoothing
 * follower.
 */
using UnityEngine;
using System.Collections;

public class WANDERER_rawMovement : MonoBehaviour {

	public float walkSpeed = 1f;
	public bool horizontal = true;
	public float pauseLength = 2f;
	
	bool activated;

	public bool withPause;

	public bool useShake;

	public Animation shakeAnimNodeUp;
	public Animation shakeAnimNodeSide;
	float tempSpeed;

	public AudioSource audioNode;
	public AudioClip[] impactSounds;
	public bool useSound;

	#region trigger functions
	public void modifyDirection(){
		playImpact();
		// For example, with walkSpeed 1 and a pause, tempSpeed saves -1, walkSpeed stays 0 for
		// pauseLength seconds, then becomes -1.
		walkSpeed = (walkSpeed * -1f);
		if(withPause){
			tempSpeed = walkSpeed;
			if(useShake){
				animShake();
			}
			StartCoroutine(pauseTimer());
		}
	}

	IEnumerator pauseTimer(){
		walkSpeed = 0f;
		yield return new WaitForSeconds(pauseLength);
		walkSpeed = tempSpeed;
	}
	#endregion
	
	public void activateWonderer(){
		activated = true;
		
		// If a previous loop has not yet seen activated go false, no new loop starts, and the old
		// one carries on.
		if(!inTimer){
			if(useSmooth){
				smoothMoveFuncs.enableSmooth();
			}
			if(horizontal == false){
				StartCoroutine(movementVertical());
			}
			else if(horizontal == true){
				StartCoroutine(movementHorizontal());
			}
		}
	}
	
	public void deactivateWonderer(){
		stopImpact();
		activated = false;
		if(useSmooth){
			smoothMoveFuncs.disableSmooth();
		}
	}
	
	public bool inTimer;
	IEnumerator movementHorizontal(){
		inTimer = true;
		while(activated){
			transform.Translate (0f, 0f, walkSpeed * Time.deltaTime);
			
			yield return null;
		}
		inTimer = false;
	}
	
	IEnumerator movementVertical(){
		inTimer = true;
		while(activated){
			transform.Translate(0f, walkSpeed * Time.deltaTime, 0f);
			yield return null;
		}
		inTimer = false;
	}
	
	public WANDERER_genericEnv_smoothMove smoothMoveFuncs;
	public bool useSmooth;


	void animShake(){
		if(horizontal){
			shakeAnimNodeSide.Play("CAMERA_shake");
		}
		else{
			shakeAnimNodeUp.Play("CAMERA_shake");
		}
	}

	void playImpact(){
		if(useSound){
			audioNode.Stop();
			// Random.Range with int arguments excludes the upper bound, so any clip in the array
			// can be picked.
			audioNode.clip = impactSounds[Random.Range(0, impactSounds.Length)];
			audioNode.loop = false;
			audioNode.Play();
		}
	}

	void stopImpact(){
		if(useSound){
			audioNode.Stop();
		}
	}

}
