/*
 * Fades the linked GUITexture helper in while the trigger is occupied and out on exit. 0.1 seconds
 * after Start it reads BRAIN_language's index and applies the matching texture.
 */
using UnityEngine;

public class TRIGGER_tutMessage : MonoBehaviour {

	public BRAIN_language languageBRAIN;
	public touchFunctions_GUITEXTURE tutGuis;

	public Texture2D[] textureVersions;

	int languageIndex;
	
	void Start () {
		gameObject.layer = 12;
		Invoke ("getLanguageIndex", 0.1f);
	}

	void getLanguageIndex(){
		languageIndex = languageBRAIN.languageIndex;
		tutGuis.changeGuiTexture(textureVersions[languageIndex]);
	}

	void OnTriggerEnter(){
		enableGui();
	}
	void OnTriggerExit(){
		disableGui();
	}

	public void enableGui(){
		tutGuis.fadeOn();
	}
	public void disableGui(){
		tutGuis.fadeOff();
	}
}
