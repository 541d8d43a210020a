/*
 * Tells the linked LOCOMOTION_wonderer to modify its direction when entered.
 */
using UnityEngine;

public class TRIGGER_waypointWonderer : MonoBehaviour {

	public LOCOMOTION_wonderer enemyParent;

	void Awake(){
		gameObject.layer = 10;
	}

	void OnTriggerEnter(){
		enemyParent.modifyDirection();
	}
}
