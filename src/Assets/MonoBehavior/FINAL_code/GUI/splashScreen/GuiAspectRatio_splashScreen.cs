/*
 * Picks a splash background for the screen's aspect ratio. After 2 s it fades to black, and 1.5 s
 * later it loads cleanPlayLevel.
 */
using UnityEngine;
using System.Globalization;

public class GuiAspectRatio_splashScreen : MonoBehaviour {
	
	public GUITexture[] bgPlanes;
	public float widthHeightRatio;
	string tempString;
	string ratioString;
	
	public CONTROL_fadeToBlack fadeToBlackCONTROL;
	
	void Start () {
		setGuiScale();
		Invoke("fadeAway", 2f);
	}
	
	void setGuiScale(){
		widthHeightRatio = (float)Screen.width / (float)Screen.height;
		// The invariant culture guarantees a '.' separator. Its first three characters give one
		// decimal: 1920x1080 gives "1.778", so "1.7" selects plane 2.
		tempString = widthHeightRatio.ToString("0.000", CultureInfo.InvariantCulture);
		ratioString = tempString[0].ToString();
		ratioString += tempString[1].ToString();
		ratioString += tempString[2].ToString();
		
		if(ratioString == "1.7"){
			bgPlanes[2].enabled = true;
		}
		
		else if(ratioString == "1.5"){
			bgPlanes[1].enabled = true;
		}
		
		else{
			// Any other ratio falls back to plane 0, for example 4:3 ("1.3") or 16:10 ("1.6").
			bgPlanes[0].enabled = true;
		}
	}
	
	void fadeAway(){
		fadeToBlackCONTROL.fadeToBlack();
		Invoke("loadNextLevel", 1.5f);
	}
	
	void loadNextLevel(){
		Application.LoadLevel("cleanPlayLevel");
	}
}
