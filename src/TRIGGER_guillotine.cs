/*
 * Runs one guillotine cycle when a collider enters the trigger: attack animation and drop sound,
 * then hit sound and sparks 0.22 s later, then the reset animation and sound after 1 s more, then
 * a pauseLength wait before occupied clears.
 */
using UnityEngine;
using System.Collections;

public class TRIGGER_guillotine : MonoBehaviour {
	
	public Animation animNode;
	
	public string attackAnim;
	public string resetAnim;
	
	private bool occupied;
	
	public bool perpetual;
	
	public AudioSource guillotineAudio;
	
	public AudioClip guillotineDrop;
	public AudioClip guillotineHit;
	public AudioClip guillotineReset;
	
	public ParticleSystem impactSparksPTC;
	
	public float pauseLength=1f;
	
	private bool isEnabled;
	
	//---------------------------------------
	
	void Awake(){
		//ASSIGN AS TOUCH TRIGGER
		gameObject.layer=12;
		// The default of 1 becomes 2.04 seconds of wait after the reset starts.
		pauseLength=1.04f+pauseLength;
	}
	void OnTriggerEnter(){
		isEnabled=true;
		choppy();
	}
	
	void choppy(){
		if(isEnabled && !occupied){
			StartCoroutine(attackTimer());
		}
	}
	
	void OnTriggerExit(Collider hit){
		isEnabled=false;
	}
	
	IEnumerator attackTimer(){
		occupied=true;
		animNode.Play(attackAnim);
		guillotineAudio.clip=guillotineDrop;
		guillotineAudio.Play();
		yield return new WaitForSeconds(0.22f);
		guillotineAudio.clip=guillotineHit;
		guillotineAudio.Play();
		impactSparksPTC.Play();
		yield return new WaitForSeconds(1f);
		animNode.Play(resetAnim);
		guillotineAudio.clip=guillotineReset;
		guillotineAudio.Play();
		yield return new WaitForSeconds(pauseLength);
		occupied=false;
		//LOOP FUNCTIONALITY
		if(perpetual){
			// This goes back through choppy, so the loop continues only while no exit has cleared
			// isEnabled.
			Invoke("choppy",0.15f);
		}
	}

}
