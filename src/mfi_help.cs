/*
 * 1.5 seconds after Start it shows a help GUITexture for three seconds, but only if the selected
 * input component is enabled then. isForTouch selects between inputTouch and inputMfi. At 1.6
 * seconds it swaps in the help texture for BRAIN_language's index, shortly after the fade has
 * begun.
 */
using UnityEngine;
using System.Collections;

public class mfi_help : MonoBehaviour {


	public input_mfi_gameplay inputMfi;
	public input_touch_gameplay inputTouch;
	public touchFunctions_GUITEXTURE textureFuncs;

	public BRAIN_language languageBrain;
	public Texture2D[] helpTextures;

	public bool isForTouch;

	void Start () {
		if(isForTouch){
			StartCoroutine(touchHelpChecker());
		}
		else{
			StartCoroutine (mfiHelpChecker());
		}

		StartCoroutine(getLanguage());
	}

	IEnumerator getLanguage(){
		yield return new WaitForSeconds(1.6f);
		textureFuncs.changeGuiTexture(helpTextures[languageBrain.languageIndex]);

	}

	IEnumerator touchHelpChecker(){
		yield return new WaitForSeconds(1.5f);
		if(inputTouch.enabled){
			showGui();
			yield return new WaitForSeconds(3f);
			hideGui();
		}
	}

	IEnumerator mfiHelpChecker(){
		yield return new WaitForSeconds(1.5f);
		if(inputMfi.enabled){
			showGui();
			yield return new WaitForSeconds(3f);
			hideGui();
		}
	}

	void showGui(){
		textureFuncs.fadeOn();
	}

	void hideGui(){
		textureFuncs.fadeOff();
	}
}
