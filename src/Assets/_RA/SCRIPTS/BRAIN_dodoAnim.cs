using UnityEngine;
using System.Collections;

/// <summary>
/// Plays the skin animation for the index sent each frame by BRAIN_dodo. 0 and unknown values leave
/// the current animation running.
/// </summary>
public class BRAIN_dodoAnim : MonoBehaviour {
	// Dodo skin mesh
	public Animation dodoSkinMesh;
	
	// Hit skin prenderer
	public Animation dodoSkinRenderer;
	
	// Player can't get hit again for a moment...
	public bool hitShield;
	
	// Hit anim = hit movement too
	public bool hitFreezeMovement;

	///////////
	/// Dodo Anim
	///////////
	
	// Animations
	public void dodoAnim (int animIndex) {
		// mini switch
		switch(animIndex) {
			case 1 : // Walk
				dodoSkinMesh.Play("dodoWalk");
				break;
				
			case 2 : // Run
				dodoSkinMesh.Play("dodoRun");
				
				// Speed up
				dodoSkinMesh["dodoRun"].speed = 1.8f;
				break;
				
			case 3 : // Idle
				dodoSkinMesh.CrossFade("dodoIdle", 0.1f);
				break;
				
			case 4: // Jump
				// Stop current anims
				dodoSkinMesh.Stop();   
				
				// Anim
				dodoSkinMesh.Play("dodoJump");
				break;
				
			case 5 : // Fall
				dodoSkinMesh.CrossFade("dodoFall2", 0.1f);
				break;
				
			case 6 : // Landing
				// Stop previous animation
				dodoSkinMesh.Stop();
				
				// Play this animation
				dodoSkinMesh.Play("dodoLand");

				break;
				
			case 7 : // Hit
				// Starts two timers: the hit shield lasts the length of dodo_hitFlash, and the
				// movement freeze lasts the length of dodoHit. While the shield is up BRAIN_dodo
				// sends 0, so the timers are not restarted.
				dodoSkinMesh.Play("dodoHit");

				dodoSkinRenderer.Play("dodo_hitFlash");
				
				// Animation lock
				StartCoroutine(hitShieldTimer());
				
				// Movement lock
				StartCoroutine(hitFreezeTimer());
				
				break;
				
			// No timer clears the hitShield set here, so it stays on after death.
			case 8 : // Death
				// Play this animation
				dodoSkinMesh.Play("dodoDeath");
				
				// Speed up
				dodoSkinMesh["dodoDeath"].speed = 1.4f;
				
				// Twitch anim for a bit more time
				dodoSkinMesh.CrossFadeQueued("dodoDeathTwitch",.5f, QueueMode.CompleteOthers);

				// Anim Hit shield!
				hitShield = true;

				break;
				
			case 9 : // Attack
				// Stop previous animation
				dodoSkinMesh.Stop();
				
				// Play this animation
				dodoSkinMesh.Play("dodoAttack");

				break;
				
			
			// This is the value on most frames, since BRAIN_dodo resets the index to 0 after
			// sending.
			case 0 : // nothing
				break;
			default:
				break;
			
			
		}	
	}

	////////// DODO HIT SHIELD TIMER
	private IEnumerator hitShieldTimer () {
		// Shield on!
		hitShield = true;
		
		// Shield length
		yield return new WaitForSeconds(dodoSkinRenderer["dodo_hitFlash"].length);
		
		// Shield off
		hitShield = false;
	}

	// Freeze teh movement, so that they don't slide around when getting hit
	private IEnumerator hitFreezeTimer () {
		// Activate Movement Freeze
		hitFreezeMovement = true;
		
		// Wait an animation freeze period
		yield return new WaitForSeconds(dodoSkinMesh["dodoHit"].length);
		
		// Deacticvate teh Movement Freeze
		hitFreezeMovement = false;
	}
}
