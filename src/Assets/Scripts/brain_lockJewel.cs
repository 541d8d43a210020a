/*
 * Switches a lock jewel between its unlit and lit looks, and plays its sparkle effects. It also
 * flies a stat marker to a HUD basket, which Awake finds by tag. enableStatTrail starts
 * basketTravel, which moves the marker until it is close to the basket. It then plays the basket
 * particles, puts the marker back and fades the door-stats HUD on when useIcon is set.
 * disableStatTrail fades the HUD off at once, then again 0.25 s later if useIcon is false.
 */
using UnityEngine;
using System.Collections;

public class brain_lockJewel : MonoBehaviour {
	public ParticleSystem sparklePTC; 

	public Renderer unlitJewelGeo;
	public Renderer litJewelGeo;
	public Renderer jewelGlow;

	public TrailRenderer statTrail;
	public Transform statTrans;
	public Transform statBasketTarget;
	private Vector3 statTransPos;
	private Vector3 statBasketPos;
	private Vector3 statTransOrigPos;

	private Vector3 statVelocity = Vector3.zero;
	private float smoothTime = 0.08f;

	public ParticleSystem statsBasketPTC;
	public Transform statsBasketPtcTRANS;
	public ParticleSystem statsJewelPtc;

	private bool inTimer = false;

	private bool inAnimTimer = false;
	public AudioSource jewelAudio;
	public AudioSource statsPingAudio;

	private Animation[] statsAnimNode = new Animation[2];

	public touchFunctions_GUITEXT doorStatsTextFuncs;
	public touchFunctions_GUITEXTURE doorStatsGuiFuncs;

	public bool useIcon = false;

	void Awake(){
		statsAnimNode[0] = GameObject.FindWithTag("HUD_doorStatsGui").GetComponent<Animation>();
		statsAnimNode[1] = GameObject.FindWithTag("HUD_doorStatsText").GetComponent<Animation>();

		statBasketTarget = GameObject.FindWithTag("TRANS_statsBasket").GetComponent<Transform>();

		// The start position is taken once here, so every flight begins from the same spot.
		statTransOrigPos = statTrans.position;

	}
		
	public void activateJewel () {
		litJewelGeo.enabled = true;
		unlitJewelGeo.enabled = false;
		jewelGlow.enabled = true;

	}

	public void jewelSparklesEnable () {
		sparklePTC.Play();
		jewelAudio.Play();

	}

	public void enableStatTrail(){
		// While a flight is running, further calls are ignored.
		if(inTimer == false){
			statTrail.enabled = true;
			statsJewelPtc.Play();
			statsPingAudio.Play();
			StartCoroutine(basketTravel());
		}
	}

	public void disableStatTrail(){
		doorStatsDisable();
	}
		
	IEnumerator basketTravel(){
		inTimer = true;

		getStatTrailPositions();

		// The basket position is re-read each step, so a moving target is followed. statVelocity
		// carries SmoothDamp's speed from one step to the next.
		while (Vector3.Distance(statTransPos, statBasketPos) > .24f){
			statTrans.position = Vector3.SmoothDamp (statTransPos, statBasketPos, ref statVelocity, smoothTime);
			getStatTrailPositions();
			yield return new WaitForFixedUpdate();
		}

		statsBasketPtcTRANS.position = statBasketPos;
		statsBasketPTC.Play();

		statTrail.enabled = false;

		statTrans.position = statTransOrigPos;

		doorStatsEnable();
		statsPingAudio.Play();
		inTimer = false;

	}

	void getStatTrailPositions(){
		statTransPos = statTrans.position;
		statBasketPos = statBasketTarget.position;

	}

	void doorStatsEnable(){
		if(useIcon == true){
			doorStatsGuiFuncs.fadeOn();
			doorStatsTextFuncs.fadeOn();
		}
	}

	bool inDisableTimer = false;
	void doorStatsDisable(){
		doorStatsGuiFuncs.fadeOff();
		doorStatsTextFuncs.fadeOff();
		// This flag keeps repeated calls from stacking delayed checks.
		if (!inDisableTimer){
			StartCoroutine(disableCheck());
		}

	}

	IEnumerator disableCheck(){
		inDisableTimer = true;
		yield return new WaitForSeconds(.25f);
		if (!useIcon){
			doorStatsGuiFuncs.fadeOff();
			doorStatsTextFuncs.fadeOff();
		}

		inDisableTimer = false;

	}
}
