/*
 * Moves LocoParent along its local z or y axis while something is inside this trigger. Enter sets
 * engineOn, presses the button, starts the effects and, unless one is already running, starts a
 * useEngine loop that calls engine each frame until killEngine is set. Exit clears engineOn and
 * stops the effects. TRIGGER_changeAxis drives the axis, gear, engine re-arm and stop through the
 * public methods. The collider is lengthened while occupied.
 */
using UnityEngine;
using System.Collections;

public class TRIGGER_travellingMachine : MonoBehaviour {

	public bool triggerIsPlus;
	public bool horizontalAxis;

	public Transform LocoParent;

	public float throttle;
	public bool killEngine;

	bool engineOn;

	float moveDirection;

	bool reverseDirection;

	public Transform cogOneTRANS;
	public Transform cogTwoTRANS;
	public Transform cogPARENT;
	public Transform buttonTRANS;
	
	Vector3 currentPosition;

	public ParticleSystem sparksPTC;
	public ParticleSystem frictionDustPTC;

	public AudioSource machineAudio;

	public AudioClip machineTravel;
	public AudioClip machineStop;
	public AudioClip machineEndSound;

	bool hasDodo;

	void Awake(){
		gameObject.layer = 26;
	}

	Vector3 defaultColliderSize;
	public Vector3 largeColliderSize;
	public BoxCollider currentCollider;
	/// <summary>
	/// Any inspector value of largeColliderSize is overwritten here. For example, a size of (1, 1,
	/// 1) becomes (1, 1, 1.08).
	/// </summary>
	void Start(){
		defaultColliderSize = currentCollider.size;
		largeColliderSize = new Vector3(defaultColliderSize.x, 
		                                defaultColliderSize.y, 
		                                (defaultColliderSize.z + 0.08f));
	}

	public bool inTimer;
	/// <summary>
	/// inTimer stops OnTriggerEnter from starting a second loop. The loop keeps running while
	/// engineOn is false and ends only when killEngine is set.
	/// </summary>
	IEnumerator useEngine(){
		inTimer = true;
		while(!killEngine){
			engine();
			yield return null;
		}
		inTimer = false;
	}
	void OnTriggerEnter(){
		engineOn = true;
		buttonTRANS.Translate(0f, -0.025f, 0f);
		if(!killEngine){
			sparksPTC.Play();
			frictionDustPTC.Play();

			machineAudio.loop = true;
			machineAudio.clip = machineTravel;
			machineAudio.Play();
		}

		hasDodo = true;
		currentCollider.size = largeColliderSize;
		if(!inTimer){
			StartCoroutine(useEngine());
		}
	}
	void OnTriggerExit(){
		engineOn = false;
		buttonTRANS.Translate(0f, 0.025f, 0f);
		
		sparksPTC.Stop();
		frictionDustPTC.Stop();

		machineAudio.loop = false;
		machineAudio.clip = machineStop;
		machineAudio.Play();

		hasDodo = false;
		currentCollider.size = defaultColliderSize;
	}

	/// <summary>
	/// A plus trigger gives -1 and a minus trigger +1, negated when reversed. Vertical travel
	/// negates the value again, so an unreversed plus trigger rises by throttle units per second.
	/// </summary>
	void engine(){
		if(engineOn){
			if(triggerIsPlus){
				moveDirection = -1f;
			}
			else{
				moveDirection = 1f;
			}

			if(reverseDirection){
				moveDirection = (moveDirection * -1f);
			}

			if(horizontalAxis){
				LocoParent.Translate (0f, 0f, throttle * Time.deltaTime * moveDirection);
			}
			else{
				LocoParent.Translate(0f, -throttle * Time.deltaTime * moveDirection, 0f);
			}

			cogOneTRANS.Rotate((200f * Time.deltaTime), 0f, 0f);
			cogTwoTRANS.Rotate((-200f * Time.deltaTime), 0f, 0f);


		}
		else{

		}
	}

	public void axisHorizontal(){
		horizontalAxis = true;
	}

	public void axisVertical(){
		horizontalAxis = false;
	}

	public void reverseGear(){
		if(reverseDirection){
			reverseDirection = false;
		}
		else{
			reverseDirection = true;
		}
	}

	public void killTravelAdd(){
		if(triggerIsPlus && hasDodo){
			turnOffMachine();
		}
	}
	public void killTravelMinus(){
		if(!triggerIsPlus && hasDodo){
			turnOffMachine();
		}
	}

	public void startEngine(){
		killEngine = false;
	}
	/// <summary>
	/// Setting killEngine ends the useEngine loop on its next check, and it stays set until
	/// startEngine clears it.
	/// </summary>
	void turnOffMachine(){
		killEngine = true;
		sparksPTC.Stop();
		frictionDustPTC.Stop();

		machineAudio.loop = false;
		machineAudio.clip = machineEndSound;
		machineAudio.Play();
	}


}
