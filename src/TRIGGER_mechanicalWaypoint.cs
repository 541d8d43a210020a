/*
 * When entered, it reverses the linked WANDERER_rawMovement and, if useParticles is set, plays
 * every impact particle system.
 */
using UnityEngine;

public class TRIGGER_mechanicalWaypoint : MonoBehaviour {

	public WANDERER_rawMovement enemyParent;
	public bool useParticles;
	public ParticleSystem[] impactParticles;

	void OnTriggerEnter(){
		enemyParent.modifyDirection();

		if(useParticles){
			for(int i = 0; i < impactParticles.Length; i++){
				impactParticles[i].Play();
			}
		}
	}
}
