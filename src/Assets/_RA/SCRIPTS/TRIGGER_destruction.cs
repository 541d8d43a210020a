using UnityEngine;


/// <summary>
/// A breakable object that smashes on trigger contact while BRAIN_dodo has it armed during an
/// attack.
/// </summary>
public class TRIGGER_destruction : MonoBehaviour {
	// Init Variables
	public ParticleSystem debrisPTC;
	public ParticleSystem dustPTC;
	
	public Renderer[]geoRenderer;
	public Collider geoCollider;

	public AudioSource destructAudio;
	public AudioClip[]smashAudio;

	// Bool for attacking or not
	private bool inDanger;

	/////////////
	// Collider
	/////////////

	// Set collision layer
	void Awake () {
		// Forces layer 12 at Awake, overriding the layer set in the editor.
		gameObject.layer = 12;	
	}
	
	
	/////////////
	// Audio
	/////////////

	// Select random clip
	void Start () {
		// One clip is picked per object at start, not per smash.
		destructAudio.clip = smashAudio[Random.Range(0, smashAudio.Length)];
	}


	/////////////
	// Method
	/////////////

	// Destroy object when collision box entered during an attack
	void OnTriggerEnter () {
		// Any collider entering breaks it while armed; there is no tag check. Both colliders are
		// then disabled so it cannot fire again.
		if(inDanger) {
			dustPTC.Play();
			debrisPTC.Play();
			
			for(int i = 0; i < geoRenderer.Length; i ++) {
				geoRenderer[i].enabled = false;
			}

			geoCollider.enabled = false;
			collider.enabled = false;

			destructAudio.Play();
		}
	}

	/////////////
	/// Dodo Attack Call
	/////////////
	
	// For attack
	public void dodoAttacking () {
		inDanger = true;
	}
	
	
	// Standing, not attacking
	public void dodoNotAttacking () {
		inDanger = false;
	}
}
