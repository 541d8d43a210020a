using UnityEngine;
using System.Collections;

/// <summary>
/// Heart pickup. A healthy heart flies to the basket and adds health on arrival. Otherwise
/// OnTriggerStay removes health on every physics step while something overlaps.
/// </summary>
public class TRIGGER_health : MonoBehaviour {
	// Is the heart a health or no?
	public bool healthy;
	
	// Heart geo
	public Collider heartCollider;
	/// <summary>
	/// healthyGeo is hidden only on arrival at the basket, while flareGeo is hidden at pickup.
	/// </summary>
	public Renderer healthyGeo;
	public Renderer flareGeo;
	
	// Heart ParticleSystems
	public ParticleSystem heartSparkles;
	public ParticleSystem heartExplodeSparkles;
	public ParticleSystem heartBasketExplodeSparkles;
	
	// Init animation for the HEART
	public Animation heartAnim;
	
	// Health BRAIN
	private BRAIN_health healthBrain;
	
	// Init private vars
	private Transform heartTrans;	// pos
	// The target the heart it moving towards!
	public Transform heartBasketTarget;
	
	/// <summary>
	/// Stays true until the heart is within 0.24 units of the basket, which ends the coroutine
	/// loop, so plusHealth runs once.
	/// </summary>
	private bool toBasket;
	/// <summary>
	/// Refreshed every frame by moveToHeartBasket. With smoothTime 0.08 the heart closes most of
	/// the gap within about a tenth of a second.
	/// </summary>
	private Vector3 heartTransPos;
	private Vector3 heartBasketPos;
	
	// Trail behind heart when flying towards the basket
	public TrailRenderer heartTrail;
	
	// Audio
	public AudioSource collectAudio;
	public AudioSource ambientAudio;
	
	
	// Smooth time for the velocity
	private float smoothTime = 0.08f;
	
	// We need a variable for the velocity, can be kept private
	private Vector3 heartVelocity = Vector3.zero;
	
	// BOOL for timer
	public bool inTimer;
	
	
	
	///////////
	// Colliders
	//////////
	
	// Set collision layer
	void Awake () {
		// Layer for collision
		gameObject.layer = 12;

		// init for next block
		heartTrans = transform;
		
		// Ref collider
		heartCollider = collider;
	}
	
	/// <summary>
	/// The basket found by tag here overwrites any target set in the inspector.
	/// </summary>
	void Start () {
		// init
		healthBrain = GameObject.FindWithTag("BRAIN_game").GetComponent<BRAIN_health>();
		
		// init
		heartBasketTarget = GameObject.FindWithTag("TRANS_heartBasket").GetComponent<Transform>();
		
		
	}

	///////////////
	/// Move Heart To Menu
	///////////////
	
	// Move the heart object to the Heart Basket object
	private IEnumerator heartyMovey () {
		// Start timer
		inTimer = true;
		
		// While to basket one target is on
		while(toBasket) {
			// Move towards the basket!
			moveToHeartBasket();
			
			// One SmoothDamp step per frame.
			yield return null;
		}
		
		// End timer
		inTimer = false;
	}
	
	///////////
	// Methods
	//////////
	
	
	// Collission Method
	// When the dodo first touches the thing 
	void OnTriggerStay () {
		// If we are healthy, then...
		if(healthy) {
			// turn off collision
			heartCollider.enabled = false;
			
			// Hide particles
			heartSparkles.enableEmission = false;
			
			// Explode appearance
			heartExplodeSparkles.Play(true);
			
			// Explode Hide
			heartAnim.Stop();
			
			// Audio, hearts no longer ffflying about...
			ambientAudio.Stop();
			
			// Audio notification
			collectAudio.Play();
			
			// Show trail :D
			heartTrail.enabled = true;
			
			// Hide flare
			flareGeo.enabled = false;
			
			// Trigger movement to health bar
			toBasket = true;
			
			////////////
			// Timer for movey movey heart
			////////////
			
			// Run die timer
			if(!inTimer) {
				// inTimer prevents a second mover. The collider is disabled above, so Stay also
				// stops firing.
				StartCoroutine(heartyMovey());
			}
			
		} else {
			// otherwise die
			healthBrain.minusHealth();
		}
	}
	
	// Process movey movey
	private void moveToHeartBasket () {
		// Init transform float
		heartTransPos = heartTrans.position;
		
		// Init target trans float
		heartBasketPos = heartBasketTarget.position;
		
		// Move while there is any distance...
		if(Vector3.Distance(heartTransPos, heartBasketPos) > .24f) {
			// Workings of smooth damp!
			heartTrans.position = Vector3.SmoothDamp(heartTransPos, heartBasketPos, ref heartVelocity, smoothTime);
		} else {
			// Add to health house!
			healthBrain.plusHealth();
			
			// Explode appearance
			heartBasketExplodeSparkles.Play();
			
			// Stop heart movement
			toBasket = false;
			
			// Hide Trail
			heartTrail.enabled = false;
			
			// Hide Health Geo for health gauge finish...
			healthyGeo.enabled = false;
		}
	}
}
