/*
 * Fades the tutorial group picked by languageIndex in when something enters this trigger, and out
 * again when it leaves.
 */
using UnityEngine;

public class CONTROL_tutTrigger : MonoBehaviour {

	public int languageIndex;
	public CONTROL_tutorialGroup[] tutorialGroupCONTROL;

	void Awake(){
		gameObject.layer = 12;
	}

	void OnTriggerEnter(){
		guiFadeIn(true);
	}

	void OnTriggerExit(){
		guiFadeIn(false);
	}

	public void guiFadeIn(bool fadeIn){
		tutorialGroupCONTROL[languageIndex].fadeGuis(fadeIn);
	}

	public void loadOnLoad(){
		tutorialGroupCONTROL[languageIndex].initialLoad();
	}
}
