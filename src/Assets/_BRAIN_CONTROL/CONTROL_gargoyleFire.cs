/*
 * Runs a repeating fire cycle while something stays inside its trigger. The cycle plays warm-up
 * particles, then flames with sound, enables the damaging collider after CollideDelay and stops
 * the flames after fireBurstLength. It disables the collider after another CollideDelay, then
 * rests for pauseLength. inTimer keeps one cycle running at a time, and each cycle ends by trying
 * the next, which starts only while fireActivated is still true.
 */
using UnityEngine;
using System.Collections;

public class CONTROL_gargoyleFire : MonoBehaviour {

	public ParticleSystem[] firePTC;
	public Collider unhealthyCollide;
	public Transform CollideTRANS;

	public bool fireActivated;

	public float fireBurstLength = 1.0f;
	public float pauseLength = 1.0f;
	public float CollideDelay = 0.5f;
	public float warmupFireTime = 1.0f;
	private bool inTimer;

	public ParticleSystem warmupFirePTC;
	public AudioSource gargoyleAudio;
	public AudioClip gargoyleFire;


	void Awake()
	{
		gameObject.layer = 12;
	}

	void OnTriggerEnter()
	{
		
		fireActivated = true;

		fireBurst();
	}

	void OnTriggerExit()
	{
	
		fireActivated = false;
	}

	void fireBurst()
	{
		if(fireActivated && !inTimer)
		{
	
			warmupFirePTC.Play();

			StartCoroutine(fireBlast());
		}
	}

	IEnumerator fireBlast()
	{		
		inTimer = true;
	
		yield return new WaitForSeconds(warmupFireTime);
	
		warmupFirePTC.Stop();
	
		gargoyleAudio.clip = gargoyleFire;
		gargoyleAudio.Play(); 

		firePTC[0].Play(); 
		
		firePTC[1].Play();
		
		yield return new WaitForSeconds(CollideDelay);
		
		unhealthyCollide.enabled = true; 
		
		yield return new WaitForSeconds(fireBurstLength);
		
		gargoyleAudio.Stop();
	
		firePTC[0].Stop(); 
		
		firePTC[1].Stop();
		
		yield return new WaitForSeconds(CollideDelay);
		
		unhealthyCollide.enabled = false; 
		
		yield return new WaitForSeconds(pauseLength);
		
		inTimer = false;
		
		fireBurst();
	}
}
