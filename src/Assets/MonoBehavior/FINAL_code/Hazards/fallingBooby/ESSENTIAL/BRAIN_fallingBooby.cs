/*
 * Falling hazard. The first collider to enter its trigger starts a coroutine that drops
 * fallingTrans until pivotTrans reaches this object's starting height. It then runs the impact. A
 * non-exploding booby leaves dust, a camera shake and, unless lethalOnFloor is set, a solid
 * environment collider. An exploding one hides its mesh and disables its harmful collider.
 * boobyExplode is also called from selfDestruct_fallingBooby.
 */
using UnityEngine;
using System.Collections;

public class BRAIN_fallingBooby : MonoBehaviour {
	
	
	public Transform fallingTrans;
	public Transform pivotTrans;
	
	public ParticleSystem debrisPTC;
	public ParticleSystem dustPTC;
	public Renderer mainGeoRenderer;
	bool isUsed = false;
	
	public AudioSource fallingAudio;
	
	public Collider colliderUnhealthy;
	public Collider colliderEnv;
	
	public AudioClip[] impactClip;
	
	public bool explodingBooby = false;
	public bool lethalOnFloor = false;
	
	Vector3 newPosition;
	
	float lowPosY;
	
	CAMERA_shakey shakeyCAMERA;
	AudioClip impactSound;
	
	
	void Awake() {
		shakeyCAMERA = GameObject.FindWithTag("shakeyCAM").GetComponent<CAMERA_shakey>();
		// Picks one impact clip for the booby's life; impactClip needs at least one entry.
		impactSound = impactClip[Random.Range(0, impactClip.Length)];
		gameObject.layer = 12;
	}
	
	void Start () {
		// Captured before any fall, so it is the floor height the pivot must drop to.
		lowPosY = transform.position.y;
	}
	
	IEnumerator boobyOperation(){
			while(pivotTrans.position.y > (lowPosY)){
				newPosition = fallingTrans.position;
				// A fixed 0.09 units per frame.
				newPosition.y -= 0.09f;
				fallingTrans.position = newPosition;
			
				yield return null;
			}
			
			boobyExplode(explodingBooby);
	}
	
	public void boobyExplode(bool boom){
		// The argument can only clear explodingBooby, never set it.
		if(explodingBooby == true){
			explodingBooby = boom;
		}
		
		if(explodingBooby == false){
			dustExplosion(200);
			// A rate of 200 for 0.1 s gives a burst of about 20 particles per system before
			// killParticles zeroes emission.
			Invoke("killParticles", 0.1f);
			
			audioVolume(0.5f);
			fallingAudio.clip = impactSound;
			fallingAudio.Play();

			shakeyCAMERA.shakeCamera();
			
			if(lethalOnFloor == false){
				// Swaps the harmful collider for an environment one, so the landed booby becomes
				// solid ground.
				colliderEnv.enabled = true;
				colliderUnhealthy.enabled = false;	
			}
				
		}
		
		else if(explodingBooby == true){
			dustExplosion(200);
			Invoke("killParticles", 0.1f);
			
			audioVolume(0.5f);
			fallingAudio.clip = impactSound;
			fallingAudio.Play();
			
			mainGeoRenderer.enabled = false;
			
			colliderUnhealthy.enabled = false;
			shakeyCAMERA.shakeCamera();
			
		}
		
	}
	
	void dustExplosion(float meinRate){
		dustPTC.emissionRate = meinRate;
		debrisPTC.emissionRate = meinRate;
	}
	
	void killParticles(){
		dustPTC.emissionRate = 0;
		debrisPTC.emissionRate = 0;
	}
	
	void OnTriggerEnter(){
		if(!isUsed){
			isUsed = true;
			audioVolume(1f);
			// Plays whatever clip fallingAudio already holds, at full volume; the impact clip
			// replaces it on landing at half volume.
			fallingAudio.Play();
			StartCoroutine(boobyOperation());
		}
	}
	
	void audioVolume(float vol){
		fallingAudio.volume = vol;	
	}
	
}
