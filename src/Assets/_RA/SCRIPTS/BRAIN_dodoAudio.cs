using UnityEngine;
using System.Collections;

/// <summary>
/// Plays the dodo's sounds for the index sent every frame by BRAIN_dodo. Most clips share
/// audioNodeDodo, so a new one cuts off the last.
/// </summary>
public class BRAIN_dodoAudio : MonoBehaviour {
	// AudioNode for footsteps
	public AudioSource audioNodeDodo;

	// AudioNode for jump
	public AudioSource audioNodeJump;

	// Screech
	public AudioClip soundDodoScreech;
	
	// Footsteps
	public AudioClip[]footSteps;
	
	// Dodo Jump sound
	public AudioClip jumpSound;
	
	// Double Jump
	public AudioClip[]doubleJumpSounds;

	// Attack sounds
	public AudioClip attackImpact;
	public AudioClip attackWhoosh;
	// AudioNode for Impact
	public AudioSource impactSound;

	// Time before repeating footsteps
	private bool inTimer;

	///////////
	/// Dodo Audio
	///////////
	
	// Footsteps
	public void dodoAudio (int audioIndex) {
		switch(audioIndex) {
			case 1 : // Footsteps
				// Index 1 arrives on every running frame, so inTimer limits footsteps to one per
				// 0.25 s. Random.Range's int upper bound is exclusive, so footSteps must not be
				// empty.
				if(!inTimer) {
					// Low vol
					dodoVolume(.15f);
					
					// Run
					audioNodeDodo.clip = footSteps[Random.Range(0, footSteps.Length)];
					audioNodeDodo.Play();
					
					// Start timer: to prevent footstep clatter
					StartCoroutine(audioTimer(.25f));
				}
				break;
				
			// Walking is sent but plays no sound.
			case 2 : // walking
				break;

			case 3 : // Jump
				// Standard vol
				dodoVolume(0.17f);
				
				audioNodeDodo.clip = jumpSound;
				audioNodeDodo.Play();
				break;
				
			// Uses its own source, so a double jump does not cut off the clip playing on
			// audioNodeDodo.
			case 4 : // Double Jump
				// Standard vol
				audioNodeJump.volume = 0.3f;
				
				audioNodeJump.clip = doubleJumpSounds[Random.Range(0, doubleJumpSounds.Length)];
				audioNodeJump.Play();
				break;
				
			case 5: // Hit
				// Standard vol
				dodoVolume(0.3f);

				// Screech
				audioNodeDodo.clip = soundDodoScreech;
				audioNodeDodo.Play();
				break;
				
			case 6 : // Impact
				impactSound.clip = attackImpact;
				impactSound.Play();
				break;
				
			case 7 : // Landing
				// Hard vol
				dodoVolume(0.4f);
				
				// Footstep on landing
				audioNodeDodo.clip = footSteps[Random.Range(0, footSteps.Length)];
				audioNodeDodo.Play();
				break;
				
			case 8 : // Death
				// Standard vol
				dodoVolume(0.3f);

				// Screech
				audioNodeDodo.clip = soundDodoScreech;
				audioNodeDodo.Play();
				break;
				
			case 9 : // Attack
				// Standard vol
				dodoVolume(0.6f);

				// Attack
				audioNodeDodo.clip = attackWhoosh;
				audioNodeDodo.Play();
				break;
				
			case 0 : // Silence
				break;
				
				
			
		}
	}
	
	// Control volume levels
	private void dodoVolume (float vol) {
		audioNodeDodo.volume = vol;
	}
	
	/////////////
	/// Audio Timer
	/////////////
	
	// Prevent From repeating footsteps
	private IEnumerator audioTimer (float waitingTime) {
		// Start
		inTimer = true;
		
		// Stay in timer
		yield return new WaitForSeconds (waitingTime);
		
		// End
		inTimer = false;
	}
}
