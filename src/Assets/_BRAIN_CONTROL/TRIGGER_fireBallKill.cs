/*
 * Any collider entering this trigger makes the linked fireball expire, exploding it without
 * costing the player health.
 */
using UnityEngine;

public class TRIGGER_fireBallKill : MonoBehaviour {

	public selfDestruct_ghostA_fireball ghostFireBallSelfDestruct;

	void Awake()
	{
		gameObject.layer = 31;
	}

	void OnTriggerEnter(Collider hit)
	{
		ghostFireBallSelfDestruct.expire();
	}
}
