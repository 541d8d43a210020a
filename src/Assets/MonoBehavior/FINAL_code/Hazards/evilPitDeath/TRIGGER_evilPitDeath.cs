/*
 * One-shot kill pit. The first collider to enter freezes the player and places fire particles at
 * the player's position. It then plays sparks and pit audio and tells the state brain to restart
 * after the death.
 */
using UnityEngine;

public class TRIGGER_evilPitDeath : MonoBehaviour {
	
	public Transform dodoTrans;
	public Transform deathFirePtcTrans;
	
	public ParticleSystem deathFirePTC;
	public ParticleSystem deathSparksPTC;
	
	BRAIN_state stateBRAIN;
	BRAIN_dodoAnim dodoAnimBRAIN;
	AudioSource evilPitAudio;
	bool isUsed = false;
	
	
	void Awake() {
		// Overwrites any inspector value with the tagged player's transform.
		dodoTrans = GameObject.FindWithTag("CharCtrl_dodo").GetComponent<Transform>();
		stateBRAIN = GameObject.FindWithTag("BRAIN_game").GetComponent<BRAIN_state>();
		dodoAnimBRAIN = GameObject.FindWithTag("CharCtrl_dodo").GetComponent<BRAIN_dodoAnim>();
		evilPitAudio = GameObject.FindWithTag("evilPitDeath").GetComponent<AudioSource>();
		gameObject.layer = 12;
	}
	
	void OnTriggerEnter(){
		if(!isUsed){
			isUsed = true;
			dodoAnimBRAIN.hitFreezeMovement = true;
			deathFirePtcTrans.position = dodoTrans.position;
			deathFirePTC.Play();
			deathSparksPTC.Play();
			evilPitAudio.Play();
			stateBRAIN.dodoDeathRestart();
		}
	}
	
	
}
