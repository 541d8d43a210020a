/*
 * On a hit it takes one health from the player and triggers the linked booby's impact; passing
 * true leaves its explodingBooby setting unchanged.
 */
using UnityEngine;

public class selfDestruct_fallingBooby : MonoBehaviour {
	
	BRAIN_health healthBrain;
	public BRAIN_fallingBooby fallingBoobyBrain;
	
	void Awake () {
		healthBrain = GameObject.FindWithTag("BRAIN_game").GetComponent<BRAIN_health>();
		
	}
	
	void selfDestruct() {
		healthBrain.minusHealth();
		fallingBoobyBrain.boobyExplode(true);
	}
}
