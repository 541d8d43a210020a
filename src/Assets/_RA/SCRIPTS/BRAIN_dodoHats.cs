using UnityEngine;

/// <summary>
/// Spawns the saved hat on the head joint at start. A saved index other than -1 is used directly
/// into dodoHats and must lie within it.
/// </summary>
public class BRAIN_dodoHats : MonoBehaviour {
	// Array for collecting all the hats attached to Dodo
	public GameObject[]dodoHats;
	public Transform dodoHeadJoint;
	
	// Track the correct hat from PlayerPrefs
	public int hatIndex = -1;
	
	// Use this for initialization
	void Start () {
		// Track whether there is a hat or not
		if(!PlayerPrefs.HasKey("currentHat")) {
			// -1 means no hat. It is stored on first run so the read below always finds the key.
			PlayerPrefs.SetInt("currentHat", -1);
		}

		// Assign INDEX
		hatIndex = PlayerPrefs.GetInt("currentHat");
		
		///////////
		// SPAWN the hatIndex object, attach that to the dodoHeadJoint of the loaded Dodo mesh
		///////////
		
		// No head item default
		if(hatIndex != -1) {
			// We have a hat!
			GameObject dodoHat = Instantiate(dodoHats[hatIndex],new Vector3(0f,0f,0f),Quaternion.identity) as GameObject;
			
			// Place it on the Dodo's Head
			dodoHat.transform.parent = dodoHeadJoint;
			
			// Reset Local transform
			dodoHat.transform.localPosition = Vector3.zero;
			
			// Fix rotation issues
			dodoHat.transform.localRotation = Quaternion.Euler(270, 90, 0);
			
			
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
