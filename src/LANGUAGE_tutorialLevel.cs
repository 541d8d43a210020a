/*
 * At Start it reads the saved selectedLanguage index, hands it to every tutorial trigger, and has
 * each one enable its group's texts.
 */
using UnityEngine;

public class LANGUAGE_tutorialLevel : MonoBehaviour {

	public CONTROL_tutTrigger[] tutTriggerCONTROL;
	int languageIndex;

	void Start(){
		languageIndex = PlayerPrefs.GetInt("selectedLanguage");
		for(int i = 0; i < tutTriggerCONTROL.Length; i++){
			tutTriggerCONTROL[i].languageIndex = languageIndex;
			tutTriggerCONTROL[i].loadOnLoad();
		}

	}
}
