/*
 * Moves one fireball forward along its local z axis each physics step while thrown is true;
 * throwFireBall also turns on the particles, collider and launch sound. superNova stops the ball
 * and plays the explosion and its sound. One second later the ball snaps back to its local origin
 * and the thrower's fireballNum goes down. The movement coroutine ends by itself once thrown goes
 * false.
 */
using UnityEngine;
using System.Collections;

public class CONTROL_ghostA_FireBall : MonoBehaviour {

	public Transform fireBallTRANS;
	public float throwSpeed = 1.0f;
	private Vector3 resetBall = new Vector3(0, 0, 0);
	public bool thrown;

	public ParticleSystem fireBallPTC;
	public ParticleSystem fireBallExplosionPTC;
	public ParticleSystem ghostSparksPTC;
	public ParticleSystem ghostSparksExplosionPTC;

	public Collider fireBallCollider;

	public CONTROL_ghostA_thrower ghostAThrowerCONTROL;

	public AudioSource fireBallAudioNode;
	public AudioClip[] fireBallAudioClips;

	private bool inTimer;

	public void throwFireBall()
	{
		thrown = true;
		
		fireBallPTC.Play();
		
		ghostSparksPTC.Play();

		fireBallCollider.enabled = true;

		fireBallAudioNode.clip = fireBallAudioClips[0];
		
		fireBallAudioNode.Play();

		// inTimer prevents a second movement loop when a throw arrives before the old loop has
		// seen thrown go false.
		if(!inTimer)
		{
			StartCoroutine(fireballMovement());
		}
	}
	
	public void superNova()
	{	

		fireBallPTC.Stop();
		
		ghostSparksPTC.Stop();
        
		ghostSparksExplosionPTC.Play();

		fireBallExplosionPTC.Play();

		fireBallCollider.enabled = false;

		thrown = false;

		fireBallAudioNode.clip = fireBallAudioClips[1];
		
		fireBallAudioNode.Play();

		StartCoroutine(resetTimer());
	}

	IEnumerator fireballMovement()
	{
		inTimer = true;
		
		while(thrown)
		{
			fireBallTRANS.Translate(0,0, throwSpeed * Time.fixedDeltaTime);  
			yield return new WaitForFixedUpdate(); 
		}
		
		inTimer = false;
	}

	void resetFireball()
	{
		fireBallTRANS.localPosition = resetBall; 

		ghostAThrowerCONTROL.fireballNum --;
	}


	IEnumerator resetTimer()
	{
		yield return new WaitForSeconds(1);	

		resetFireball();
	}
}
