/*
 * Fades a set of GUIText elements, and optionally GUITexture elements, between alpha 0 and 0.631.
 * fadeGuis sets one direction flag and a starting tempAlpha; Update then calls GuiElementsVis
 * every frame while that flag stays set. GuiElementsVis steps tempAlpha by 0.04 and
 * applyAlphaToElements writes it onto every element. Renderers are enabled when a fade-in starts
 * and disabled once the first text's alpha is 0 or below.
 */
using UnityEngine;

public class CONTROL_tutorialGroup : MonoBehaviour {

	Color guiTextCol = new Color(0f, 0.047f, 0.329f, 0.631f);
	public GUIText[] tutGuiText;
	public GUITexture[] tutGuiTexture;

	bool fadeOn;
	bool fadeOff;
	float tempAlpha;

	public bool noGuiTextures;
	
	void Update(){
		if(fadeOn){
			GuiElementsVis(true);
		}
		if(fadeOff){

			GuiElementsVis(false);
		}
	}

	public void fadeGuis(bool fade){
		if(fade){
			fadeOn = true;
			fadeOff = false;
			tempAlpha = 0f;
			enablElementsRenderers(true);
		}
		else{
			fadeOn = false;
			fadeOff = true;
			// A fade-out always starts from the full 0.631, whatever alpha was reached before.
			tempAlpha = 0.631f;
		}
	}

	public void GuiElementsVis(bool vis){

		if(vis){
			// Only the first GUIText is checked. From 0, fifteen steps give 0.60, still below
			// 0.631, so a sixteenth step lands on 0.64.
			if(tutGuiText[0].color.a < 0.631f){
				tempAlpha += 0.04f;
			}
		}
		else{
			if(tutGuiText[0].color.a > 0f){
				tempAlpha -= 0.04f;
			}
			else{
				enablElementsRenderers(false);
			}
		}

		applyAlphaToElements();
	}

	void applyAlphaToElements(){

		guiTextCol = tutGuiText[0].color;
		guiTextCol.a = tempAlpha;


		for(int i = 0; i < tutGuiText.Length; i++){
			tutGuiText[i].color = guiTextCol;
		}


		if(!noGuiTextures){
			guiTextCol = tutGuiTexture[0].color;
			guiTextCol.a = tempAlpha;
			
			for(int i = 0; i < tutGuiTexture.Length; i++){
				tutGuiTexture[i].color = guiTextCol;
			}
		}
	}

	void enablElementsRenderers(bool turnOn){
		for(int i = 0; i < tutGuiText.Length; i++){
			tutGuiText[i].enabled = turnOn;
		}

		if(!noGuiTextures){
			for(int i = 0; i < tutGuiTexture.Length; i++){
				tutGuiTexture[i].enabled = turnOn;
			}
		}
	}

	#region load unload @ start
	public bool doUnload;

	void Start(){
		// The 0.1 second delay lets initialUnload run after other Start calls, such as the one
		// that enables texts through initialLoad.
		if(!doUnload){
			Invoke ("initialUnload", 0.1f);
		}
	}

	public void initialLoad(){
		for(int i = 0; i < tutGuiText.Length; i++){
			tutGuiText[i].enabled = true;
		}
	}

	void initialUnload(){
		for(int i = 0; i < tutGuiText.Length; i++){
			tutGuiText[i].enabled = false;
		}
	}
	#endregion
}
