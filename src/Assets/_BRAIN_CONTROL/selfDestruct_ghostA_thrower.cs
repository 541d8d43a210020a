/*
 * Decides the outcome when the player touches a ghost. An airborne player above the ghost's
 * starting height plus 0.1, or an airborne attacking one, kills the ghost and bounces up by
 * bouncePower. Otherwise, including any touch while grounded, the player takes a hit.
 */
using UnityEngine;

public class selfDestruct_ghostA_thrower : MonoBehaviour {
	
	private BRAIN_dodo dodoBRAIN; 

	private BRAIN_health healthBrain;
	
	public CONTROL_ghostA_thrower ghostAThrowerCONTROL;

	private Transform dodoTrans;
	
	private float ghostPos;
	
	public float bouncePower = 4.0f; 

	public float killHeight; 

	void Awake()
	{
		dodoBRAIN = GameObject.FindWithTag("CharCtrl_dodo").GetComponent<BRAIN_dodo>();
        
		dodoTrans = GameObject.FindWithTag("CharCtrl_dodo").GetComponent<Transform>(); 

		healthBrain = GameObject.FindWithTag("BRAIN_game").GetComponent<BRAIN_health>();

		// Captured once at wake, so a ghost that moves is still judged against the height where it
		// started.
		ghostPos = transform.position.y + 0.1f; 
		
		gameObject.layer = 30;
	}
	
	void OnTriggerEnter()
	{
		hitDetection();
	}

	void hitDetection()
	{
		if(!dodoBRAIN.grounded)
		{	
			if(dodoTrans.position.y > ghostPos)
			{ 	
				killSelf();
			}
			else if(dodoBRAIN.attacking)
			{ 
				killSelf(); 
			}
			else
			{
				killDodo(); 
			}
		}
		else
		{
			killDodo(); 
		}
	}

	void killSelf()
	{
		collider.enabled = false; 

		dodoBRAIN.enemyBounce(bouncePower); 

		ghostAThrowerCONTROL.deactivateGhost(); 

	}

	void killDodo()
	{
		healthBrain.minusHealth(); 
	}



}
