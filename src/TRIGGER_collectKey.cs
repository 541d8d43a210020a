/*
 * Sends a key pickup flying to the object tagged TRANS_keyBasket once the player character touches
 * it, then hides the key and bursts particles at the basket.
 */
using UnityEngine;

public class TRIGGER_collectKey : MonoBehaviour 
{
	public Renderer keyRenderer;
	Collider keyCollider;

	Transform keyTrans;
	public Transform keyBasketTarget;

	bool toBasket;
	
	public float smoothTime = 0.3f;
	private Vector3 keyVelocity = Vector3.zero;
	Vector3 keyTransPos;
	Vector3 keyBasketPos;
	
	public TrailRenderer keyTrail;
	public ParticleSystem keyFloorExplodePTC;
	public ParticleSystem keyBasketExplodePTC;
	public ParticleSystem keySparklesPTC;
	

	private void Awake ()
	{
		keyBasketTarget = GameObject.FindWithTag ("TRANS_keyBasket").GetComponent <Transform> ();
		keyTrans = transform;
		keyCollider = collider;
	}

	void Update () 
	{
		if (toBasket)
		{
			moveToKeyBasket ();
		}
	}
	
	private void OnTriggerEnter (Collider hit)
	{
		if (hit.tag == "CharCtrl_dodo")
		{
			keySparklesPTC.Stop ();
			keyFloorExplodePTC.Play ();
			toBasket = true;
			// Turning the collider off stops further triggers, so the pickup happens once.
			keyCollider.enabled = false;
		}
	}

	void moveToKeyBasket ()
	{
		keyTransPos = keyTrans.position;
		keyBasketPos = keyBasketTarget.position;

		// SmoothDamp eases toward the basket each frame, carrying its speed in keyVelocity between
		// calls; within 0.24 units the flight ends.
		if (Vector3.Distance(keyTransPos, keyBasketPos) > 0.24f)
		{
			keyTrans.position = Vector3.SmoothDamp (keyTransPos, keyBasketPos, ref keyVelocity, smoothTime);
		}
		else
		{
			toBasket = false;
			keyTrail.enabled = false;
			keyRenderer.enabled = false;
			keyBasketExplodePTC.Play ();
		}

	}
}
