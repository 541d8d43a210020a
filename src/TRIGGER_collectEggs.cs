/*
 * When anything enters its trigger, an egg plays sparkles and sound, turns off its collider and
 * starts a coroutine that moves it toward the basket every frame. Once it is within 0.24 units of
 * the basket, it reports the collection to BRAIN_eggs, plays the basket sparkles and hides.
 * disableEgg marks eggs that were already collected: they still fly, but are not counted again,
 * and they use the alternate material.
 */
using UnityEngine;
using System.Collections;

public class TRIGGER_collectEggs : MonoBehaviour {
	
	//---------
    
    public Renderer eggGeo;
	
	private Collider eggCollider;
    
    public ParticleSystem eggSparkles;
    public ParticleSystem eggExplodeSparkles;
    public ParticleSystem eggBasketExplodeSparkles;
	
	public AudioClip[] eggSounds;
    
    public AudioSource audioNode;
    
	public Animation eggAnim;
    
    private BRAIN_eggs eggsBRAIN;
    
    private Transform eggTrans;
	
	public Transform eggBasketTarget;
	
	private float smoothTime = 0.08f;
	
	private Vector3 eggVelocity = Vector3.zero;
	
	private bool toBasket = false;
	
	private Vector3 eggTransPos;
	private Vector3 eggBasketPos;
	
	public TrailRenderer eggTrail;
	
	public bool preCollected = false;
	
	public Material alternateShader;
	
	private AudioSource meinAudio;
	
	private bool inTimer = false;
    
    #region core boiler plate
	
	void Awake (){	
		eggsBRAIN = GameObject.FindWithTag("BRAIN_game").GetComponent<BRAIN_eggs>();
        
        eggTrans = transform;
		eggBasketTarget = GameObject.FindWithTag("TRANS_eggBasket").GetComponent<Transform>();
		
		eggCollider = collider;
		
		gameObject.layer = 12;
		
		meinAudio = audio;
	}
	
	void Start () {	
        // Random.value falls between 0 and 1, so each egg floats at a different speed, possibly
        // not at all.
        eggAnim["dodoEgg_floaty"].speed = Random.value;
		// The integer Range excludes its upper bound, so the chosen index is always inside
		// eggSounds.
		audioNode.clip = eggSounds[Random.Range(0, eggSounds.Length)];
	}
   
    #endregion
	
	//-------
	
	IEnumerator BasketCalcMove(){
		inTimer = true;
		
		while(toBasket == true){
			moveToEggBasket();
			yield return null;
		}
		
		inTimer = false;
	}
	
	//---------
        
	#region egg fly to basket for collection
	
	
	void OnTriggerEnter () {

		eggExplodeSparkles.Play(true); //override existing particles
        meinAudio.Play();
        
		eggAnim.Stop ();
        eggSparkles.enableEmission = false;
		// Disabling the collider makes the collection fire only once.
		eggCollider.enabled = false;
		
		toBasket = true;
		
		eggTrail.enabled = true;
        
		// Prevents a second move coroutine while one is already running.
		if(inTimer == false){
			StartCoroutine("BasketCalcMove");
		}
    }
	
	#endregion
	
	public void disableEgg (){
		
        preCollected = true;
		
		eggGeo.material = alternateShader;
		
	}
	
	//----------
	
	#region move to egg basket
	
	void moveToEggBasket (){
		
		eggTransPos = eggTrans.position;
		eggBasketPos = eggBasketTarget.position;
	
		// Within 0.24 units the egg counts as arrived. That ends the coroutine loop through
		// toBasket.
		if(Vector3.Distance(eggTransPos, eggBasketPos) > 0.24f){
			// eggVelocity is passed by ref and kept across frames, which SmoothDamp needs to ease
			// the egg in over roughly smoothTime.
			eggTrans.position = Vector3.SmoothDamp(eggTransPos, eggBasketPos, ref eggVelocity, smoothTime);
		}else{
			if(preCollected == false){
				eggsBRAIN.EggCollected();
			}
			
			eggBasketExplodeSparkles.Play();
			toBasket = false;
            
            eggTrail.enabled = false;
            eggGeo.enabled = false;
			
		}
	}
	
	#endregion

}
