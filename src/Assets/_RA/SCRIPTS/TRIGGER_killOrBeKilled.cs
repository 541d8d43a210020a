using UnityEngine;

/// <summary>
/// Sends selfDestruct to whatever enters, with no tag check. SendMessage requires a receiver by
/// default, so the object needs that method.
/// </summary>
public class TRIGGER_killOrBeKilled : MonoBehaviour {
	// hits the object... & objects dissapears
	void OnTriggerEnter (Collider enemyCollide ) {
		// destroy spark
		enemyCollide.SendMessage("selfDestruct");
	}
}
