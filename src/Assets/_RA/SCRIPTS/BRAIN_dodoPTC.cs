using UnityEngine;

/// <summary>
/// Bursts are made by raising emissionRate, then zeroing it 0.1 s later through Invoke. Run dust
/// and the trail stay at whatever rate was last set.
/// </summary>
public class BRAIN_dodoPTC : MonoBehaviour {
	// Dodo BRAIN
	public BRAIN_dodo dodoBRAIN;
	
	// Init particle Emitter
	public ParticleSystem trailSparkles;
	public ParticleSystem impactDustPtc;
	public ParticleSystem runDustPtc;
	public ParticleSystem starsPtc;
	public ParticleSystem magicPtc;
	
	// CameraShaker!
	private CAMERA_shakey shakeyCAMERA;
	
	// Hit Emitters
	public ParticleSystem hitFeathersPtc;
	public ParticleSystem hitCloudPtc;
	public ParticleSystem hitSparksPtc;
	// World Pos for Hit Ptc
	public Transform hitPtcTrans;

	// Run Booler
	private bool runDustPtcOn;

	// Soft Landing
	public ParticleSystem softLandPTC;
	
	///////////
	/// Dodo PTC
	///////////
	void Awake () {
		// Needs an object tagged shakeyCAM carrying CAMERA_shakey, or dodoImpactPtc cannot shake
		// the camera.
		shakeyCAMERA = GameObject.FindWithTag("shakeyCAM").GetComponent<CAMERA_shakey>();
	}
	
	//////////// RUN DUST
	// RUN DUST ON
	public void dodoRunPtcOn () {
		// Called every running frame. The flag means only a change of state writes the rate.
		if(!runDustPtcOn) {
			// EmitNum
			runDustPtc.emissionRate = 16f;
			
			// Deactivate Re-calls
			runDustPtcOn = true;
		}
		
	}
	
	// RUN DUST OFF
	public void dodoRunPtcOff () {
		if(runDustPtcOn) {
			// emit NUM
			runDustPtc.emissionRate = 0f;
			
			// Activate re-calls
			runDustPtcOn = false;
		}
		
	}

	////////// IMPACT DUST
	// Ptc SMALL IMPact in the vertex points
	public void dodoImpactPtc () {
		// Emit NUm
		impactDustPtc.emissionRate = 256.0f;
		
		// Stars
		starsPtc.emissionRate = 256.0f; 
		
		// Shake Da cam
		shakeyCAMERA.shakeCamera();
		
		// Turn off
		Invoke("dodoImpactPtcOFF", 0.1f);   
		
	}

	// OFF
	private void dodoImpactPtcOFF () {
		impactDustPtc.emissionRate = 0.0f;
		
		// Stars
		starsPtc.emissionRate = 0f;   
	}

	////////// SOFT DUST
	// Ptc SOFT LANDINg IN THE DIRTY
	public void dodoSoftLanding () {
		// Invoke looks the method up by name, so the string must match the OFF method's name.
		softLandPTC.emissionRate = 256.0f;
		
		// Turn off
		Invoke("softLandPTCOFF", 0.1f);   
		
	}
	
	// OFF
	private void softLandPTCOFF () {
		softLandPTC.emissionRate = 0.0f;
	}
	
	////////// MAGIC DUST
	// Ptc on double jump
	public void dodoMagicPtc () {
		// Emit NUm
		magicPtc.emissionRate = 128.0f;
		
		// Turn off
		Invoke("dodoMagicPtcOFF", 0.1f);   
	}
	
	// OFF
	private void dodoMagicPtcOFF () {
		// Turn OFF emission num
		magicPtc.emissionRate = 0.0f;
	}

	////////// HIT EVENT
	// HIT Ptc (Feathers, Clouds N Sparks)
	public void dodoHitPtc () {
		// Emit Ptc
		hitFeathersPtc.emissionRate = 200.0f;
		// All three hit emitters are stopped together by dodoHitPtcOFF.
		hitCloudPtc.emissionRate = 256.0f;
		hitSparksPtc.emissionRate = 200.0f;
		
		// Turn off after a moment
		Invoke("dodoHitPtcOFF", 0.1f);
	}
	
	// Turn it off!
	public void dodoHitPtcOFF () {
		hitFeathersPtc.emissionRate = 0.0f;
		hitCloudPtc.emissionRate = 0.0f;
		hitSparksPtc.emissionRate = 0.0f;
	}

	/////// TURN SPARKLES ON
	public void trailSparklesEnableDisable (float emitRate) {
		// 0 stops the trail. Callers use 32 for bounces and 64 for attacks.
		trailSparkles.emissionRate = emitRate;
	}

}
