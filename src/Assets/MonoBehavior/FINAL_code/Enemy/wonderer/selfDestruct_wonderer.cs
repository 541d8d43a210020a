/*
 * Decides the outcome when the player touches this enemy. If the player is airborne and either
 * above the enemy by more than killHeight or attacking, the enemy dies and the player bounces. In
 * every other case the player loses health and the enemy plays its attack.
 */
using UnityEngine;

public class selfDestruct_wonderer : MonoBehaviour {
	
	public GameObject wondererParent;
	public GameObject wondererRawMove;
	public ParticleSystem hitParticles;
	
	public float killHeight;
	public float bouncePower = 4;
	Collider thisCollider;
	
	BRAIN_dodo dodoBRAIN;
	BRAIN_health healthBrain;
	public LOCOMOTION_wonderer wondererLOCOMOTION;
	
	Transform thisTrans;
	Transform dodoTrans;
	
	
	
	void Awake () {
		dodoBRAIN = GameObject.FindWithTag("CharCtrl_dodo").GetComponent<BRAIN_dodo>();
		healthBrain = GameObject.FindWithTag("BRAIN_game").GetComponent<BRAIN_health>();
		thisCollider = GetComponent<Collider>();
		
		thisTrans = transform;
		dodoTrans = GameObject.FindWithTag("CharCtrl_dodo").GetComponent<Transform>();
		
		gameObject.rigidbody.interpolation = RigidbodyInterpolation.None;
		
		
	}
	
	void selfDestruct(){
		hitDetection();
	}
	
	void hitDetection() {
		// Example: with the enemy at y 0 and killHeight 0.5, an airborne player at y 0.8 kills it.
		// At y 0.3 and not attacking, the player is hurt.
		if(dodoBRAIN.grounded == false){  //mid air
			if(dodoTrans.position.y > (thisTrans.position.y+killHeight) ){
				killSelf();
			}
			
			else if(dodoBRAIN.attacking){
				killSelf();
			}
			
			else{
				killDodo();
			}
		}
		
		else{
			killDodo();	
		}
	}
	
	
	void killSelf(){
		// The collider is disabled first so later contacts cannot run hitDetection again.
		thisCollider.enabled = false;
		hitParticles.Play();
		dodoBRAIN.enemyBounce(bouncePower);
		wondererLOCOMOTION.deactivateWonderer();
			
	}
	
	void killDodo(){
		// The collider stays enabled, so each further selfDestruct hurts the player again.
		healthBrain.minusHealth();
		wondererLOCOMOTION.wondererAttack();
	}
	
}
