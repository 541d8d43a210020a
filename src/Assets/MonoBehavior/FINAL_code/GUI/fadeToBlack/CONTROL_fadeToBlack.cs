/*
 * Plays the fade-to-white or fade-to-black animation. It also shows or hides the fade texture and
 * moves it between its home position and an offset.
 */
using UnityEngine;

public class CONTROL_fadeToBlack : MonoBehaviour {
	
	Transform fadeTransform;
	public GUITexture fadeGuiTexture;
	public Animation fadeAnim;
	
	void Awake () {
		fadeTransform = transform;
	}
	
	public void fadeToWhite(){
		fadeAnim.Play("fadeToBlack_toWhite");
	}
	
	public void fadeToBlack(){
		fadeAnim.Play("fadeToBlack_toBlack");
	}
	
	public void showFadeGuiTexture(){
		fadeGuiTexture.enabled = true;
	}
	
	public void hideFadeGuiTexture(){
		fadeGuiTexture.enabled = false;
	}
	
	public void fadePositionHome(){
		fadeTransform.localPosition = new Vector3(0, 0, 0);
	}
	
	public void fadePositionAway(){
		// GUITexture positions are in viewport units, so a y of 2 is well above the top of the
		// screen.
		fadeTransform.localPosition = new Vector3(0, 2, 0);
	}
}
