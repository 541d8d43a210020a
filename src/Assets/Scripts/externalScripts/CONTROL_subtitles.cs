/*
 * Plays a timed four-line intro subtitle and then reveals the caged-dodo GUI texture.
 * enableSubtitles fills the line table, shows the first line and starts playSubtitles. For each
 * line, playSubtitles waits, fades the line in, holds it, fades it out, and swaps in the next text
 * during the gap. FadeIn and FadeOut take a flag that tells fadeCalculate whether to change the
 * alpha of the subtitle text or of the texture. tempCol is only a scratch copy of a color.
 */
using UnityEngine;
using System.Collections;

public class CONTROL_subtitles : MonoBehaviour {
	
	//-----------
    
    private Transform subTitleGUITEXTTRANS;
	
	public GUIText subtitleGUITEXT;
    
    public Transform dodoCagedGUITRANS;
    
    public GUITexture dodoCagedGUITEXTURE;
    
    private bool inFade = false;
	
	private Color tempCol;
	
	private string tempCurrentText;
	
	//-------------
	
	private string languagePref;
	
	/// <summary>
	/// Only this table is filled, by the EN and default branches. The FR and DE cases leave it
	/// unchanged.
	/// </summary>
	private string[] ENtextContents = new string[4];
	
	
	//-------------
	
	void Start (){
        subTitleGUITEXTTRANS = transform;
	}
    
    void Update (){
    }
    
    public void enableSubtitles (){
        
        // Because the preference is fixed to EN just before the switch, only the EN branch runs
        // from here.
        languagePref = "EN";
        
		switch(languagePref){
		case "EN":
			//english
			ENtextContents[0] = "`I have been down here for a long time.`";
			ENtextContents[1] = "`I cannot remember what the sun looks like.`";
			ENtextContents[2] = "`All my eggs have been taken away from me.`";
			ENtextContents[3] = "`It is time that I escaped.`";
		break;
		case "FR":
			//french
		break;
		case "DE":
			//german
		break;
		default:
			//english
			ENtextContents[0] = "`I have been down here for a long time.`";
			ENtextContents[1] = "`I cannot remember what the sun looks like.`";
			ENtextContents[2] = "`All my eggs have been taken away from me.`";
			ENtextContents[3] = "`It is time that I escaped.`";
		break;
		}
		
		// The first line is put in place and enabled before its first fade. Its alpha during the
		// opening three seconds is whatever the text already had.
		subtitleGUITEXT.text = ENtextContents[0];
        subtitleGUITEXT.enabled = true;
        
        StartCoroutine("playSubtitles");
    }
    
    IEnumerator playSubtitles (){
        
        // Timeline: 3 s wait, then each line gets a fade-in, a 3 s hold, a fade-out and a 2 s gap.
        // The texture appears about 23 s after the start. Each fade takes about 36 frames, so how
        // it overlaps the waits depends on frame rate.
        yield return new WaitForSeconds(3.0f);
        StartCoroutine("FadeIn", true);
        
        yield return new WaitForSeconds(3.0f);
        StartCoroutine("FadeOut", true);
        
        yield return new WaitForSeconds(2.0f);
        subtitleGUITEXT.text = ENtextContents[1];
        StartCoroutine("FadeIn", true);
        
        yield return new WaitForSeconds(3.0f);
        StartCoroutine("FadeOut", true);
        
        yield return new WaitForSeconds(2.0f);
        subtitleGUITEXT.text = ENtextContents[2];
        StartCoroutine("FadeIn", true);
        
        yield return new WaitForSeconds(3.0f);
        StartCoroutine("FadeOut", true);
        
        yield return new WaitForSeconds(2.0f);
        subtitleGUITEXT.text = ENtextContents[3];
        StartCoroutine("FadeIn", true);
        
        yield return new WaitForSeconds(3.0f);
        StartCoroutine("FadeOut", true);
        
        yield return new WaitForSeconds(2.0f);
        
        // y = 10 is far outside the 0 to 1 viewport range that GUI elements are placed in, so the
        // subtitle is moved off-screen.
        subTitleGUITEXTTRANS.position = new Vector3(0, 10, 0);
        
        // Places the texture at the origin and enables it. It then fades in with the flag set to
        // false, which targets the texture.
        dodoCagedGUITRANS.position = new Vector3(0, 0, 0);
        dodoCagedGUITEXTURE.enabled = true;
        
        StartCoroutine("FadeIn", false);
        
    }
	
	#region fade coroutines
	
	IEnumerator FadeIn (bool isGuiText){
		
		float f = 0.0f;
        
        // Steps of 0.03 a frame take alpha from 0 to about 1.05 in roughly 36 frames.
        while(f <= 1.05f){
          	
			fadeCalculate(f, isGuiText);
			
			yield return null; //wait a frame
			f = f + 0.03f;
		}
		
	}
	
	IEnumerator FadeOut (bool isGuiText){
		
		float f = 1.0f;
        
        while(f >= 0.0f){
			
			fadeCalculate(f, isGuiText);
			
			yield return null; //wait a frame
			f = f - 0.03f;
		}
		
	}
	
	#endregion
	
	#region fade calculation
	
	/// <summary>
	/// Copies the color, changes only its alpha and writes it back, because a color property
	/// returns a copy.
	/// </summary>
	void fadeCalculate (float fadeVal, bool isGuiText){
		
		if(isGuiText){
			//gui text alpha
			tempCol = subtitleGUITEXT.color;
			tempCol.a = fadeVal;
			subtitleGUITEXT.color = tempCol;
		}else{
            //gui texture alpha
			tempCol = dodoCagedGUITEXTURE.color;
			tempCol.a = fadeVal;
			dodoCagedGUITEXTURE.color = tempCol;
        }
		
	}
	
	#endregion
	
}
