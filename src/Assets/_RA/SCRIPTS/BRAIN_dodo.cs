using UnityEngine;
using System.Collections;

/// <summary>
/// Per-frame player controller: reads touch input, moves the CharacterController, then sends one
/// animation index and one audio index to the anim and audio brains. Both indexes are reset to 0
/// after every frame, so a value only plays on the frame it was set.
/// </summary>
public class BRAIN_dodo : MonoBehaviour {
	// Walk speed
	public float walkSpeed = 1.5f;
	// Run speed
	public float runspeed = 3.0f;
	// Jump speed
	public float jumpSpeed = 4.5f;
	// Double Jump speed
	public float doubleJumpSpeed = 2.0f;
	// Constant gravity force
	public float gravity = 10.0f;
	// Parent to return to after leaving a platform
	public Transform originalParent;
	// Control X rotation
	public bool offsetRotX;

	// Current direction movement is being controlled
	private Vector3 moveDirection = Vector3.zero;

	// Init Speed
	public float speed;
	
	// Init Grounded
	public bool grounded;
	
	// Init character controller
	public CharacterController controller;
	
	// Bool for bounce tracking: only bounce if not falling, so we dont bounce as we fall
	private bool falling;

	// Referencr the Touch input BRAIN
	public BRAIN_guiHudTouch touchPad;
	
	// Bool for input jump
	private bool touchJump;
	// Bool for input attack
	private bool touchAttack;
	
	// Turning
	private bool faceForward = true;

	// Turn ANIMATION backward
	public Animation dodoTurnCtrl;
	
	// Deform ANIMATION
	public Animation dodoDeform;

	// Which Geo to display animation
	public Animation dodoGeoDisplay;
	
	// Dodo Hit
	public bool dodoHit;
	
	// bool for doublejumping
	private bool doubleJump;
	
	// Bool for attacking
	public bool attacking;
	
	// Bool for jumping
	private bool jumping;

	// Control the shadow geo
	public Renderer dodoShadowGeo;

	// Set up index for dodo anim
	private int animIndex;

	// Set up index for audio
	private int audioIndex;

	// tracker to ensure that when we land, we give a PTC and change in animation
	private bool airMovement;

	// Float var for the current Input
	private float inputX;

	// Init transform
	private Transform dodoTrans;

	// Normalize input X&Z times a constant speed: Using 45 deg angle when using two inputs at once
	private float inputModifyFactor;

	/// <summary>
	/// Set on every frame the controller is not grounded. The first grounded frame after that plays
	/// the landing effects once, then clears it.
	/// </summary>
	private bool inTheAir;

	// Control so that usedDeathAnim is only done once.
	private bool usedDeathAnim;

	// Gameobject Springs
	private GameObject[] bounceySpringGameObjects;
	// Springs details
	private TRIGGER_bouncySpringA[] bouncySpring;
	// Spring array lengthht
	private int bouncySpringLen;

	// GameObject destructables
	private GameObject[] destructionTriggerGameObjects;
	// Destruction details
	private TRIGGER_destruction[] destructionTRIGGER;
	// Destruction array lengthht
	private int destructionTriggerLen;
	

	// Read up other BRAINS
	public BRAIN_dodoAudio dodoAudioBRAIN;
	public BRAIN_dodoPTC dodoPtcBRAIN;
	public BRAIN_dodoAnim dodoAnimBRAIN;
	public BRAIN_health healthBRAIN;

	// DEMO IN WALKING
	public bool doWalk;
	/////////////
	// Collider
	/////////////
	
	// Look up references
	void Awake () {
		// Touch Input script
		touchPad = GameObject.FindWithTag("BRAIN_GUI_HUD").GetComponent<BRAIN_guiHudTouch>();

		// Health Brain
		healthBRAIN = GameObject.FindWithTag("BRAIN_game").GetComponent<BRAIN_health>();

		// Destructables
		destructionTriggerGameObjects = GameObject.FindGameObjectsWithTag("destructable");

		// Initialise the dest Array
		destructionTRIGGER = new TRIGGER_destruction[destructionTriggerGameObjects.Length];
		
		
		// Filled once in Awake, so only objects tagged destructable at scene load are armed and
		// disarmed by attacks.
		for(int i = 0; i < destructionTRIGGER.Length; i ++) {
			destructionTRIGGER[i] = destructionTriggerGameObjects[i].GetComponent<TRIGGER_destruction>();
		}

		// Store length of Destruction for use
		destructionTriggerLen = destructionTRIGGER.Length;


		// tag struck bouncers so that the BouncingDodo BOUNCES
		bounceySpringGameObjects = GameObject.FindGameObjectsWithTag("bouncySpring");
		
		// Every tagged spring is collected, and interactiveBounce animates all of them, not just
		// the one that was touched.
		bouncySpring = new TRIGGER_bouncySpringA[bounceySpringGameObjects.Length];
		
		for(int i = 0; i < bouncySpring.Length; i ++) {
			bouncySpring[i] = bounceySpringGameObjects[i].GetComponent<TRIGGER_bouncySpringA>();
		}

		// Store length of bouncer for use!
		bouncySpringLen = bouncySpring.Length;
		///////
		/// Collision Stuffs
		///////

		// Initialise the character controller
		controller = GetComponent<CharacterController>();
		
		// Initialise the transfrom
		dodoTrans = transform;

	}

	/////////////
	// Main Updater
	/////////////

		// Update is called once per frame
		void Update () {
		
		////////// Check if there is any input or not
		checkInput();
		
		////////// Controll the dodo's movement
		dodoMovement();
	}

	/////////////
	// Input
	/////////////

	// Check input...
	private void checkInput () {
		// Reference the important input axis...
		inputX = touchPad.touchPadInput;

		// DEMO SLOW WALKING
		if(doWalk) {
			// Halves the input, so a full input of 1 or -1 becomes exactly 0.5 or -0.5, the values
			// the walk branch below tests for.
			inputX = inputX * 0.5f;
		}
	}

	/////////////
	// dodoMovement
	/////////////
	
	// Main Function
	private void dodoMovement() {
		// If TRUE, then dodo can jump, else, it will FALL to the ground
		grounded = controller.isGrounded;
		
		// While the anim brain's hit freeze is set, input is zeroed before speed and animation are
		// chosen, so the dodo idles in place.
		if(dodoAnimBRAIN.hitFreezeMovement) {
			inputX = 0;
		}


		// INPUT Normalizer to fix speed
		inputModifyFactor = (inputX != 0.0f) ? .7071f : 1.0f;
		
		// DODO IS ON THE FLOOR!
		if(grounded) {
			// No jumping if grounded
			jumping = false;
			
			// Renable this bool when grounded
			doubleJump = true;
			
			// Reenable this
			airMovement = true;
			
			// Grounded, shadow appear
			dodoShadowGeo.enabled = true;
			
			// Check input from Touch
			if(inputX < 0f || inputX > 0) {
				// Speed = Running
				speed = runspeed;
				
				// Run Dust
				dodoPtcBRAIN.dodoRunPtcOn();
				
				// RunAnim
				animIndex = 2;
				
				// Audio Footsteps
				audioIndex = 1;
				
			}
			
			// Exact float comparison: only an input of exactly 0.5 or -0.5 overrides the run
			// settings chosen just above. Any other non-zero input keeps running speed.
			if(inputX == -0.5f || inputX == 0.5f) {
				// Speed = Walking
				speed = walkSpeed;
				
				// Walk Dust
				dodoPtcBRAIN.dodoRunPtcOff();
				
				// WalkAnim
				animIndex = 1;
				
				// Audio Footsteps
				audioIndex = 2;
				
			}
			
			// Zero input means idle. This is also the state forced by the hit freeze.
			if(inputX == 0.0f) {
				// Standard standing Dust
				dodoPtcBRAIN.dodoRunPtcOff();
				
				// Idle
				animIndex = 3;
				
				// Silence
				audioIndex = 0;
				
			}
	
			// If in the air...
			if(inTheAir) {
				// Turn off the trail sparkles
				dodoPtcBRAIN.trailSparklesEnableDisable(0.0f);

				// If you are not yet attacking, then run soft landing
				if(!attacking) {
	                //impactDown particle
					dodoPtcBRAIN.dodoSoftLanding();
				} else {
				// Hard landing particleing
					dodoPtcBRAIN.dodoImpactPtc();
				}
				
				// Impact anim
				animIndex = 6;
				
				// Audio for the Fall/Impact
				audioIndex = 7;
				
				// No longer in the air
				inTheAir = false;    
			}
			
			// Attack off
			if(attacking) {
				// Runs after the landing block, so on an attack landing the heavy landing sound 6
				// replaces the landing sound 7.
				attacking = false;
				
				// Heavy landing
				audioIndex = 6;
				
				// Every destructable is disarmed on touchdown, so none can break from contact
				// while grounded.
				for(int i = 0; i < destructionTriggerLen; i ++) {
					destructionTRIGGER[i].dodoNotAttacking();
				}
			}
		
			// Direction Movement
			moveDirection = new Vector3(0, -0.75f, inputX * inputModifyFactor);
			
			// Normalise Time per frame
			moveDirection = dodoTrans.TransformDirection(moveDirection) * speed;
			
			// Jump
			if(touchJump) {
				//Normal jump
				dodoNormalJump();
				
				// Stop messages
				jumping = true;
				
				// Disable pressed key
				touchJump = false;
			}

		} else {
			// When in the air, speed is set to run always
			speed = runspeed;
			
			// Indicate that the dodo is in the air
			inTheAir = true;
			
			// Fall Anim && stop messages
			if(!jumping) {
				// Fall
				animIndex = 5;
				
				// Stop message
				jumping = true;  
			}
			
			// No shadow when falling
			dodoShadowGeo.enabled = false;
			
			// No Run Dust when falling
			dodoPtcBRAIN.dodoRunPtcOff();
			
			// Jump while falling
			if(touchJump) {
				// Using another jump
				if(doubleJump) {
					// Stop message
					dodoDoubleJump();
					// Keeps the fall animation from overriding. touchJump is cleared below even
					// with no double jump left, so a press is never held over until landing.
					jumping = true;
					
				}
				
				// Reset jump key
				touchJump = false;
			}
			
			// onTouchAttack only sets this while airborne, and dodoAttack always clears it.
			if(touchAttack) {
				dodoAttack();
			}
			
			// Allow air movement
			if(airMovement) {
		
				// X based movement
				moveDirection.z = inputX * speed * inputModifyFactor;
				// Only z is replaced here. y carries over from the previous frame, so the gravity
				// step below builds up into a falling arc.
				moveDirection = dodoTrans.TransformDirection(moveDirection);
			}
			
			// Attacking
			if(attacking) {
				// Ignore input, whole damn time
				moveDirection.z = 0.0f * speed * inputModifyFactor;
				// dodoAttack cleared airMovement, so during an attack this is the only branch
				// shaping the vector, and horizontal motion stays zero.
				moveDirection = dodoTrans.TransformDirection(moveDirection);
			}
			
		}
		
		
		/////////////////////////
		/// Check Direction Turn
		/////////////////////////
		if(controller.velocity.z < 0.0f && faceForward) {
			
			// Turn animations fire only when the sign of the controller's z velocity flips.
			// faceForward stops them replaying every frame.
			dodoTurnCtrl.Play("dodo_turn"); // turn Dodo AROUND
			faceForward = false;
		}
		
		if(controller.velocity.z > 0.0f && !faceForward) {

			dodoTurnCtrl.Play("dodo_turnBack");  // turn Dodo BACK towards the standard forward facing direction.
			faceForward = true;
		}
		
		// Increase gravity over time...
		moveDirection.y -= gravity * Time.deltaTime;
		
		// Control for Dodo X movement
		moveDirection.x = 0.0f;
		
		// Main function for moving the CharacterController MONSTER
		controller.Move(moveDirection * Time.deltaTime);
		
		/////////////////

		checkHitOrDead();

		// Main Dodo Anim Setting (Animation and Teh Anim)
		dodoAnimBRAIN.dodoAnim(animIndex);
		
		// Main Audio Setting
		dodoAudioBRAIN.dodoAudio(audioIndex);
		
		/////////////////
		// Reset indexes
		animIndex = 0;
		// Reset indexes
		audioIndex = 0;
	}

	// Check we didn't die or didn't just get hit
	private void checkHitOrDead () {
		// Dead
		if(healthBRAIN.deadAsDodo) {
			// Death Anim - only play it once!
			if(!usedDeathAnim) {
				// Runs after the movement step and before the indexes are sent, so death overrides
				// whatever movement chose this frame.
				animIndex = 8;
				
				audioIndex = 8;
				
				// Ensures the death animation and sound are sent once. Later frames send 0, so no
				// run or idle animation plays after death.
				usedDeathAnim = true;
				
				// Die
			} else {
				animIndex = 0;
				audioIndex = 0;
			}
			
			
			// Not yet dead
		} else {
			// Hit from side
			if(dodoHit) {
				// Play Hit effect  - (if you don't have the shield on, then show a blink and a hit animation
				if(!dodoAnimBRAIN.hitShield) {
					// Hit Anim
					animIndex = 7;
					//Hit Audio
					audioIndex = 5;
					
				} else {
					// With the shield up, a hit sends 0. This also wipes the movement step's
					// animation and audio for that frame.
					animIndex = 0;
					audioIndex = 0;
				}
			}
		}
	}

	/////////////
	/// Enemy Hit Call
	/////////////
	
	// Only react when hit
	public void isHit () {
		// Hit!
		dodoHit = true;
		
		// Hit Ptc
		dodoPtcBRAIN.dodoHitPtc();
		
		// Recover from the hit after a moment
		StartCoroutine(hitRecover());
		
	}
	
	// Timer for Hit Animation
	IEnumerator hitRecover () {
		// Hit Time
		yield return new WaitForSeconds(0.72f);
		
		//Recovery Time
		dodoHit = false;
		
	}
	
	
	/////////////
	/// Enemy Hit call DEAD
	/////////////
	
	// If dead ... stop and freeze movement
	public void isDead () {
		// Hit Ptc
		dodoPtcBRAIN.dodoHitPtc();
		
		// No run Dust!
		dodoPtcBRAIN.dodoRunPtcOff();
		
		// Kill off plz!
		dodoAnimBRAIN.hitFreezeMovement = true;
	}


	/////////////
	/// Jump Call
	/////////////

	// Jump if touch input
	public void onTouchJump () {
		// Consumed on the next Update: a grounded dodo jumps at once, an airborne one uses its
		// double jump if one is left, otherwise the press is dropped.
		touchJump = true;
	}
	
	// Attack if touch input
	public void onTouchAttack () {
		// Attacks register only while airborne, using the grounded value from the last Update.
		if(!grounded) {
			touchAttack = true;
		} 
	}

	// Sets parameters for a bounce, takes a float arg to directly
	// set the force added to Dodo (strength)
	private void setBounceParams (float strength) {
		// Trail Sparkles
		dodoPtcBRAIN.trailSparklesEnableDisable(32.0f);
	
		// Bounce Force
		moveDirection.y = strength;
			
		// No more attack!
		attacking = false;
		
		// Re-enable this to allow air movement
		airMovement = true;   
		
		// Allow more air jumps
		doubleJump = true;
		// Avoid interuption 
		jumping = true;
	
		// Bounce Anim
		animIndex = 4;
	}
	
	/////////////
	/// Bounce Call
	/////////////

	// Bounce like an enemy
	public void enemyBounce (float strength) {
		// setBounceParams sets jumping, so the air branch does not replace bounce animation 4 with
		// the fall animation before it is sent. Ignored while grounded.
		if(!grounded) {
			// Bounce params to use
			setBounceParams(strength);
			
			for(int i = 0; i < destructionTriggerLen; i ++) {
				// Stop attacking!
				destructionTRIGGER[i].dodoNotAttacking();
			}

			// Bounce Sound
			audioIndex = 3;
			
		}
	}
	
	// Bounce like an object
	public void interactiveBounce (float strength) {
		// Unlike enemyBounce, this sends audio 0, so an object bounce plays no bounce sound from
		// this brain.
		if(!grounded) {
			// Bounce params to use
			setBounceParams(strength);
		
			//impactDown particle
			dodoPtcBRAIN.dodoSoftLanding();
			
			
			
			// Spring expansion and contraction animation (x-spring object(s))
			for(int i = 0; i < bouncySpringLen; i ++) {
				// bounce an object!
				bouncySpring[i].doBounceObjectAnim();
			}
			
			for(int i = 0; i < destructionTriggerLen; i ++) {
				// Stop attacking!
				destructionTRIGGER[i].dodoNotAttacking();
			}
			
			// Bounce Sound
			audioIndex = 0;
		}
	}
	
	/////////////
	/// Attack Call
	/////////////
	
	// Attacking Function
	public void dodoAttack () {
		// The guard stops the attack setup from repeating. inputX and touchAttack are still
		// cleared on every call.
		if(!attacking) {
			// Attack (only once)
			animIndex = 9;
			audioIndex = 9;
			
			// Just a big old Y snap
			moveDirection.y = - 5.0f;
			
			// Bool for attack
			attacking = true;

			// REset movement
			airMovement = false;

			// No More Double jumping!
			doubleJump = false;

			// Arms every destructable. Each stays armed until a landing or a bounce disarms it.
			for(int i = 0; i < destructionTriggerLen; i ++) {
				destructionTRIGGER[i].dodoAttacking();
			}

			// Trail sparks
			dodoPtcBRAIN.trailSparklesEnableDisable(64.0f);	
		}
		
		// Cancel any in-game X motion
		inputX = 0.0f;
		
		// Cancel the touch
		touchAttack = false;
	}	

	/////////////
	/// Mini Method Jump Call
	/////////////
	
	// Standard Jump
	private void dodoNormalJump () {
		// StandardJump
		moveDirection.y = jumpSpeed;
		
		// Init an animation
		animIndex = 4;
		
		// Jump
		audioIndex = 3;
	}
	
	// Double Jump
	private void dodoDoubleJump () {
		// No  More !
		doubleJump = false;
		
		// DoubleJump
		moveDirection.y = doubleJumpSpeed;
		
		// Init an animation
		animIndex = 4;
		
		// Jump
		audioIndex = 4;
		
		// Magic PTC
		dodoPtcBRAIN.dodoMagicPtc();
	}

	// Attach dodo to platform
	public void attachToPlatform (Transform newParent) {
		// Parenting makes the dodo follow the platform. Detach restores originalParent, and if
		// that is null the dodo goes to the scene root.
		gameObject.transform.parent = newParent;
	}
	
	// Reattach Dodo to his original parent
	public void detachFromPlatform () {
		dodoTrans.parent = originalParent;
	}
///////////
}
