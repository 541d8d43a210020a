/*
 * Drives a patrolling enemy. Once activated it walks along its local Z axis each frame, turns on
 * request, and plays an attack over its walk. On death it runs a timed sequence of sounds,
 * particles and hidden renderers. activateWonderer starts the movement coroutine and the
 * moveSmooth_wonderer follower, and deactivateWonderer stops both. Clearing activated ends the
 * movement loop on its next frame.
 */
using UnityEngine;
using System.Collections;

public class LOCOMOTION_wonderer : MonoBehaviour {

	public bool activated = false;
	public float walkSpeed = 1;
	public float turnSpeed = 1;
	public bool startDirection = true;
	
	public Animation geoParent;
	public Animation skinMesh;
	/// <summary>
	/// Alternates between 0 and 1, so successive turns play turn, then turnBack.
	/// </summary>
	int turnIndex;
	public ParticleSystem deathDustPtc;
	public ParticleSystem skullDustPTC;
	public ParticleSystem deathSparkPtc;
	public Renderer[] geoRendererChar;
	public Renderer geoRendererShadow;
	public bool useShadowPlane = true;
	public GameObject selfParent;
	public string walkAnimName;
	public string deathAnimName;
	public string attackAnimName;
	public bool hasAttackAnim = false;
	public AudioClip attackSound;
	public AudioClip deathSound;
	public AudioClip smokePuffSound;
	public float deathSecs = 2;
	public bool useAdditionalPTC;
	public ParticleSystem[] additionalPTC;
	public bool useDeathDebris;
	public ParticleSystem deathDebrisPTC;
	public ParticleSystemRenderer deathDebrisPTCRenderer;
	
	public Collider activationTrigger;
	public AudioSource meinAudio;
	
	
	/// <summary>
	/// True while movementMotor runs; it stops activateWonderer from starting a second copy.
	/// </summary>
	bool inTimer;
	
	public moveSmooth_wonderer wondererSmoothFuncs;
	
	
	

	
	void Awake() {
		if(useDeathDebris) {
			deathDebrisPTCRenderer.useLightProbes = true;	
		}
		
		gameObject.layer = 10;
		gameObject.rigidbody.interpolation = RigidbodyInterpolation.None;
		meinAudio = audio;
	}
	
	void Start () {
		// Negated once here, so an inspector value of 1 walks at -1 unit per second along local Z.
		walkSpeed *= -1;
	}
	
	/// <summary>
	/// Reverses the walk direction and plays the matching turn clip; two calls restore the original
	/// heading.
	/// </summary>
	public void modifyDirection(){
	walkSpeed *= -1;
		switch(turnIndex){
			
			case 0:
				geoParent["wonderer_turn"].speed = turnSpeed;
				geoParent.Play("wonderer_turn");
				turnIndex = 1;
			break;
			
			case 1:
				geoParent["wonderer_turnBack"].speed = turnSpeed;
				geoParent.Play("wonderer_turnBack");
				turnIndex = 0;
			break;
			
			default:
			break;	
		}
	}
	
	public void activateWonderer(){
		activated = true;
		skinMesh.Play(walkAnimName);
		// If the old loop has not yet seen activated go false, it keeps running and the smooth
		// follower is not restarted.
		if(!inTimer){
			StartCoroutine(movementMotor());
			wondererSmoothFuncs.enableSmooth();
		}
	}
	
	
	public void deactivateWonderer(){
		activationTrigger.enabled = false;
		activated = false;
		wondererSmoothFuncs.disableSmooth();
		skinMesh.Play(deathAnimName);
		StartCoroutine(deathTimer());
	}
	
	public void pauseWonderer(){
		activated = false;
		// Clears activated but leaves the smooth follower running; movementMotor exits on its next
		// frame.
		skinMesh.Stop();
	}
	
	public void wondererAttack(){
		if(hasAttackAnim){
			meinAudio.clip = attackSound;
			meinAudio.Play();
			// PlayNow starts the attack at once. The crossfade queued behind it blends back into
			// the walk over 0.3 s once the attack ends.
			skinMesh.PlayQueued(attackAnimName, QueueMode.PlayNow);
			skinMesh.CrossFadeQueued(walkAnimName, 0.3f, QueueMode.CompleteOthers);
			
		}
	}
	
	IEnumerator movementMotor(){
		inTimer = true;
		while(activated){
			transform.Translate(0,0,walkSpeed*Time.deltaTime);
			
			yield return null;
		}
		inTimer = false;
	}
	
	IEnumerator deathTimer(){
		meinAudio.clip = deathSound;
		meinAudio.Play();
		// The death sound and animation run for deathSecs (2 s by default) before the puff sound
		// and dust. The object is only hidden, not destroyed.
		yield return new WaitForSeconds(deathSecs);
		
		meinAudio.volume = 1.0f;
		meinAudio.clip = smokePuffSound;
		meinAudio.Play();
		
		deathDustPtc.Play();
		skullDustPTC.Play();
		deathSparkPtc.Play();
		
		if(useDeathDebris){
			deathDebrisPTC.Play();	
		}
		
		for(int geoR=0; geoR < geoRendererChar.Length; geoR++){
			geoRendererChar[geoR].enabled = false;
			
		}
		if(useShadowPlane){
		geoRendererShadow.enabled = false;	
		}
		if(useAdditionalPTC){
			for(int ptc=0; ptc < additionalPTC.Length; ptc++){
				additionalPTC[ptc].Stop();
				
			}
		}
	}
	
}
