/*
 * Tracks egg collection through PlayerPrefs. Awake gathers every EGG-tagged object with its
 * trigger and collider in parallel arrays. Start restores per-level counts and hides eggs saved as
 * collected. EggCollected bumps the counters and HUD text, and setPrefs writes them back.
 */
using UnityEngine;

public class BRAIN_eggs : MonoBehaviour {
	
	public string rawLevelName;
	public string levelName;
	public GameObject[] levelEggs;
	public GUIText eggCountGUIText;
	public int eggsCollected;
	
	Collider[] eggColliders;
	TRIGGER_collectEggs[] collectEggsTRIGGER;
	
	/// <summary>
	/// Per-level counts saved under rawLevelName, separate from the game-wide eggsCollected total.
	/// </summary>
	int levelEggCount;
	int levelMaxEggCount;
	
	BRAIN_guiHudDisplay guiHudDisplay_BRAIN;
	BRAIN_guiHudTouch guiHudTouch_BRAIN;
	
	BRAIN_state stateBrain;
	bool useDoorsIcon = true;
	
	void Awake() {
		eggCountGUIText = GameObject.FindWithTag("GUI_HUD_eggCount").GetComponent<GUIText>();
		guiHudTouch_BRAIN = GameObject.FindWithTag("BRAIN_GUI_HUD").GetComponent<BRAIN_guiHudTouch>();
		stateBrain = gameObject.GetComponent<BRAIN_state>();
		
		levelEggs = GameObject.FindGameObjectsWithTag("EGG");
		// Index a links both arrays and the saved key levelName+"egg"+a. Saved state therefore
		// depends on FindGameObjectsWithTag returning eggs in the same order each load.
		collectEggsTRIGGER = new TRIGGER_collectEggs[levelEggs.Length];
		eggColliders = new Collider[levelEggs.Length];
		for(int a=0; a < collectEggsTRIGGER.Length; a++){
			collectEggsTRIGGER[a] = levelEggs[a].GetComponent<TRIGGER_collectEggs>();
			eggColliders[a] = levelEggs[a].GetComponent<Collider>();
		}
	}
	
	void Start () {
		if(stateBrain.inDoorRoom == false){  //is not doorroom, okay to get level's eggs
			if(PlayerPrefs.HasKey(rawLevelName+"EggCount") == false){
				// On a first visit both counts are stored as 0, and the fields keep their default
				// 0.
				PlayerPrefs.SetInt(rawLevelName+"EggCount", 0);
				PlayerPrefs.SetInt(rawLevelName+"MaxEggCount", 0);
			}
			
			else{
				levelEggCount = PlayerPrefs.GetInt(rawLevelName+"EggCount");
				levelMaxEggCount = PlayerPrefs.GetInt(rawLevelName+"MaxEggCount");
			}
			
			if(PlayerPrefs.HasKey(rawLevelName+"Completed") == false){
				// Example: with no Completed key and 5 eggs in the scene, a stored max of 0
				// becomes 5. The doors pause icon is then hidden.
				levelMaxEggCount += levelEggs.Length;
				useDoorsIcon = false;
			}
			
			if(useDoorsIcon == true){
				guiHudTouch_BRAIN.doorsPauseIconEnable();
			}
			else{
				guiHudTouch_BRAIN.doorsPauseIconDisable();
			}
			
			
		}
		
		for(int a=0; a<levelEggs.Length; a++){
			// Missing keys are created as 0; a stored 1 means that egg was collected and it is
			// disabled.
			if(PlayerPrefs.HasKey(levelName+"egg"+a) == false){
				PlayerPrefs.SetInt(levelName+"egg"+a, 0);
			}
			else{		//egg exists, check if collected
				if(PlayerPrefs.GetInt(levelName+"egg"+a) == 1){
					collectEggsTRIGGER[a].disableEgg();
				}
			}
		}
		// The game-wide total is read in every scene, door room included.
		eggsCollected = PlayerPrefs.GetInt("eggCollection");
		eggCountGUIText.text = eggsCollected.ToString();
	}
	
	public void levelNameSetup(string nameLevel){
		// Start and setPrefs build keys from levelName, so it must be set before Start for saved
		// eggs to match.
		levelName = nameLevel;
	}
	
	public void EggCollected() {
		eggsCollected++;
		levelEggCount++;
		eggCountGUIText.text = eggsCollected.ToString();	
	}
	
	
	public void setPrefs(){
		for(int a=0; a<levelEggs.Length; a++){
			// A disabled collider marks a collected egg; uncollected eggs keep their stored value.
			if(eggColliders[a].enabled == false){
				PlayerPrefs.SetInt(levelName+"egg"+a, 1);
			}
		}
		PlayerPrefs.SetInt("eggCollection", eggsCollected);
		PlayerPrefs.SetInt(rawLevelName+"EggCount", levelEggCount);
		PlayerPrefs.SetInt(rawLevelName+"MaxEggCount", levelMaxEggCount);
	}
}
