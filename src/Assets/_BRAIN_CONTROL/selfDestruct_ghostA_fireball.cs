/*
 * Links a fireball to the health system: selfDestruct costs the player one hit and explodes the
 * ball, while expire only explodes it.
 */
using UnityEngine;

public class selfDestruct_ghostA_fireball : MonoBehaviour {

	private BRAIN_health healthBrain;
	
	public CONTROL_ghostA_FireBall ghostAFireBallCONTROL;

	void Awake()
	{
		healthBrain = GameObject.FindWithTag("BRAIN_game").GetComponent<BRAIN_health>();

		rigidbody.interpolation = RigidbodyInterpolation.None;
	}
	
	void selfDestruct()
	{
		healthBrain.minusHealth();
		
		ghostAFireBallCONTROL.superNova(); 
	}

	public void expire()
	{
		ghostAFireBallCONTROL.superNova(); 
	}



}
