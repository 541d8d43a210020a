/*
 * Settles contact between the dodo and a small enemy. If the dodo is airborne or attacking, the
 * enemy disables its collider, plays hit particles, bounces the dodo by bouncePower and stops its
 * wanderer. Otherwise the dodo loses health and the wanderer attacks. References are found by tag
 * in Awake.
 */
using UnityEngine;

public class selfDestruct_smallEnemy : MonoBehaviour {

	#region variables
	public float bouncePower = 4f;
	public ParticleSystem hitParticles;
	Collider thisCollider;
	BRAIN_dodo dodoBRAIN;
	BRAIN_health healthBrain;
	public LOCOMOTION_wonderer wondererLOCOMOTION;
	#endregion

	void Awake(){
		dodoBRAIN = GameObject.FindWithTag("CharCtrl_dodo").GetComponent<BRAIN_dodo>();
		healthBrain = GameObject.FindWithTag("BRAIN_game").GetComponent<BRAIN_health>();
		thisCollider = GetComponent<Collider>();
		rigidbody.interpolation = RigidbodyInterpolation.None;
	}

	#region general methods
	void selfDestruct(){
		hitDetection();
	}
	void hitDetection(){
		if(!dodoBRAIN.grounded || dodoBRAIN.attacking){
			killSelf();
		}
		else{
			killDodo();
		}
	}

	void killSelf(){
		thisCollider.enabled = false;
		hitParticles.Play();
		dodoBRAIN.enemyBounce(bouncePower);
		wondererLOCOMOTION.deactivateWonderer();
	}

	void killDodo(){
		healthBrain.minusHealth();
		wondererLOCOMOTION.wondererAttack();
	}
	#endregion

}
