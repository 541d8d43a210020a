/*
 * Rock hazard with four behaviours chosen by fallingMode. The first trigger entry plays a warm-up
 * animation, dust and a cracking sound. After delayTime, fallMan either explodes the rocks at once
 * (mode 1) or sets falling. Update then lowers fallingTrans until pivotTrans reaches
 * lowestPosTrans. endStage finishes by mode: explode (2), dust and camera shake with the rock left
 * standing (3), or vanish silently (4).
 */
using UnityEngine;
using System.Collections;

public class TRIGGER_fallingRocks : MonoBehaviour {
	
	/// <summary>
	/// Public and set only on first entry, so the trap fires once.
	/// </summary>
	public bool used;
	public int fallingMode = 1;   //1 = insta ,   2 = falls then explodes,   3 = falls, dust on impact,   4 = falls then vanishes           
	public float fallDelayMult = 1;
	
	public Animation animWarmupParent;
	public string animWarmupClipName;
	public Renderer[] rockGeo;
	public Collider rockCollide;
	public Collider rockTrigger;
	
	public ParticleSystem rockyDebrisPTC;
	public ParticleSystemRenderer rockyDebrisPTCR;
	public ParticleSystem rockyDustPTC;
	public ParticleSystem initialDustPTC;
	public ParticleSystem initialDebrisPTC;
	public ParticleSystemRenderer initialDebrisPTCR;
	
	public AudioClip[] explosionSounds;
	public AudioClip[] crackingSounds;
	AudioClip tempAudio;
	
	bool falling;
	public Transform pivotTrans;
	public Transform fallingTrans;
	Vector3 newPosition;
	float lowPosY;
	
	public Transform lowestPosTrans;
	
	CAMERA_shakey shakeyCAMERA;
	AudioSource meinAudio;
	AudioClip explosionSound;
	
	/// <summary>
	/// Example: a 1.5 s warm-up clip with fallDelayMult 2 gives a 3 s delay before the fall.
	/// </summary>
	float delayTime;
	
	void Awake () {
		gameObject.layer = 12;
		meinAudio = audio;
	}
	
	void Start() {
		shakeyCAMERA = GameObject.FindWithTag("shakeyCAM").GetComponent<CAMERA_shakey>();
		rockyDebrisPTCR.useLightProbes = true;
		initialDebrisPTCR.useLightProbes = true;
		// Sounds are picked at random once in Start; both arrays need at least one clip.
		meinAudio.clip = crackingSounds[Random.Range(0, crackingSounds.Length)];
		explosionSound = explosionSounds[Random.Range(0, explosionSounds.Length)];
		lowPosY = lowestPosTrans.position.y;
		delayTime = animWarmupParent[animWarmupClipName].length*fallDelayMult;
		}
		
	void Update() {
		if(falling){
			// Compares the pivot's world height but moves fallingTrans, a fixed 0.09 units per
			// frame.
			if(pivotTrans.position.y > (lowPosY)){
					newPosition = fallingTrans.position;
					newPosition.y -= 0.09f;
					fallingTrans.position = newPosition;
						}
						
			else{
				endStage();
				// Cleared after endStage so the end stage runs once.
				falling = false;
			}
		}
	}
	
	IEnumerator fallTimer(){
		yield return new WaitForSeconds(delayTime);
		animWarmupParent.Stop();
		
		if(fallingMode == 1)    {kaboom();}
		else if(fallingMode == 2 || fallingMode == 3 || fallingMode == 4)    {falling = true;}
		else {Debug.Log("why you not use mode?");}
	}
	
	void fallMan(){
		animWarmupParent.Stop();
		// Modes outside 1 to 4 do nothing here, so the rocks stay put.
		switch(fallingMode){
			case 1:
				kaboom();
			break;
			
			case 2:
			case 3:
			case 4:
				falling = true;
			break;
			
			default:
				
			break;
		}
	}
	
	void OnTriggerEnter(){
		if(!used){
			used = true;
			
			animWarmupParent.Play(animWarmupClipName);
			initialDustPTC.Play();
			initialDebrisPTC.Play();
			meinAudio.Play();
			// The warm-up clip plays for delayTime before fallMan stops it.
			Invoke("fallMan", delayTime);
		}
	}
	
	
	void diableParticles(){
		rockyDebrisPTC.Stop();
		rockyDustPTC.Stop();
		
		initialDustPTC.Stop();
		initialDebrisPTC.Stop();
	}
	
	void kaboom(){
		rockyDebrisPTC.Play();
		rockyDustPTC.Play();
		for(int a=0; a<rockGeo.Length; a++){
			rockGeo[a].enabled = false;
		}
		rockCollide.enabled = false;
		// With the trigger off as well, exploded rocks neither block the player nor react again.
		rockTrigger.enabled = false;
		
		meinAudio.Stop();
		meinAudio.clip = explosionSound;
		meinAudio.Play();
		
		// Particles are stopped 1 s later, leaving any already emitted to fade.
		Invoke("diableParticles", 1f);
	}
	
	void endStage(){
		switch(fallingMode){
			case 2:
				kaboom();
			break;
			
			case 3:
				rockyDustPTC.Play();
				meinAudio.Stop();
				meinAudio.clip = explosionSound;
				meinAudio.Play();
				// Geometry and solid collider stay, so the fallen rock remains as an obstacle.
				rockTrigger.enabled = false;
				shakeyCAMERA.shakeCamera();
			break;
			
			case 4:
				for(int a=0; a<rockGeo.Length; a++){
					rockGeo[a].enabled = false;
				}
				rockCollide.enabled = false;
				rockTrigger.enabled = false;
				meinAudio.Stop();
			break;
			
			default:
				Debug.Log("why you not use mode?");
			break;
			
		}
	}
	
}
