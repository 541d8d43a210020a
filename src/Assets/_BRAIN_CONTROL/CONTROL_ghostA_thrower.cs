/*
 * Makes a ghost throw fireballs while the player is inside its trigger. Entering starts a loop of
 * throwTimer cycles, each playing the attack animation, launching the fireball through
 * CONTROL_ghostA_FireBall if it is not already in flight and counting it in fireballNum. From a
 * count of 4 the loop waits 2 s and retries instead, and each fireball reset lowers the count.
 * deactivateGhost disables the collider and plays the death animation; after deathSecs it plays
 * the smoke effects and hides the model.
 */
using UnityEngine;
using System.Collections;

public class CONTROL_ghostA_thrower : MonoBehaviour {

	public GameObject[] fireBallPFs;
	public ParticleSystem fireBallHand;
	public Animation ghostAnimNode; 
	private bool inTimer;
	private bool gotDodo;

	public int fireballNum;

	public CONTROL_ghostA_FireBall ghostFireBallCONTROL;
	
	public ParticleSystem hitSparksPTC;
	public ParticleSystem chestFirePTC;

	public ParticleSystem deathDustPtc;
	public ParticleSystem skullDustPTC;
	public ParticleSystem deathDebrisPTC;
	public ParticleSystem deathSparkPtc;

	public float deathSecs = 2.0f;

	public Renderer geoRendererChar;

	public AudioClip attackSound;
	public AudioClip deathSound;
	public AudioClip smokePuffSound;

	private AudioSource meinAudio; 

	void Awake()
	{
		gameObject.layer = 30;

		meinAudio = audio;

	}

	void throwFire()
	{
		if(gotDodo && !inTimer)
		{
			fireBallHand.Play();
	
			// With fireballNum at 4 or more, the ghost only re-checks every 2 s until resets bring
			// the count below 4.
			if(fireballNum >= 4)
			{
				StartCoroutine(waitTimer());
			}
			else
			{
				StartCoroutine(throwTimer());
			}	
		}
	}

	void OnTriggerEnter()
	{
		ghostAnimNode.Play("ghostA_idle");
		
		gotDodo = true;
		
		throwFire();
	}

	void OnTriggerExit()
	{
		ghostAnimNode.Stop();

		gotDodo = false;
		
		fireBallHand.Stop();
	}

	IEnumerator waitTimer()
	{
		yield return new WaitForSeconds(2);

		throwFire();
	}

	
	IEnumerator throwTimer()
	{
		inTimer = true;

		yield return new WaitForSeconds(2);

		if(gotDodo)
		{
			ghostAnimNode.PlayQueued("ghostA_attackB", QueueMode.PlayNow);
			
			ghostAnimNode.PlayQueued("ghostA_idle", QueueMode.CompleteOthers); 
		}

		// Waits the attack clip's length minus 0.99 s, so the ball is released about 0.99 s before
		// the clip would end.
		yield return new WaitForSeconds(ghostAnimNode["ghostA_attackB"].length - 0.99f);
		
		fireBallHand.Stop();
		
		chooseFireBall();

		yield return new WaitForSeconds(1.5f);

		inTimer = false;

		throwFire();
	}

	void chooseFireBall()
	{
		if(gotDodo && !ghostFireBallCONTROL.thrown)
		{
			ghostFireBallCONTROL.throwFireBall(); 

			fireballNum ++;
		}
	}

	public void deactivateGhost()
	{

		gotDodo = false;

		collider.enabled = false;

		ghostAnimNode.Play("ghostA_deathA"); 

		hitSparksPTC.Play();

		StartCoroutine(deathTimer());
	}

	IEnumerator deathTimer()
	{
		meinAudio.clip = deathSound;
		
		meinAudio.Play();

		yield return new WaitForSeconds(deathSecs);

		meinAudio.clip = smokePuffSound;
		
		meinAudio.Play();

		deathDustPtc.Play();

		skullDustPTC.Play();
		
		deathDebrisPTC.Play();

		chestFirePTC.Stop();
		
		fireBallHand.Stop();
		
		deathSparkPtc.Play();

		geoRendererChar.enabled = false;
	}


}
