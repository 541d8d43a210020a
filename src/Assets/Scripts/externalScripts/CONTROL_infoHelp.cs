/*
 * While the dodo is inside this trigger, a GUIText fades in and is moved every frame to the
 * on-screen position of targetPosition. On exit the text fades out, and only after the fade
 * finishes does the tracking stop.
 */
using UnityEngine;
using System.Collections;

public class CONTROL_infoHelp : MonoBehaviour {
	
	//--------
    
    public Transform targetPosition;
    
    public GUIText infoText;
    
    private Camera gameCam;
    
    private Vector3 screenPosition;
    
    private Vector2 tempVectorTwo;
    
    private Color tempCol;
    
    private bool activateHelp = false;
    
    private bool inFade = false;
	
	//-------
	
	void Awake (){
        gameCam = GameObject.FindWithTag("MainCamera").GetComponent<Camera>();
	}

	
	// Update is called once per frame
	void Update () {
	  
        if(activateHelp == true){
            worldToScreenGuiPos();
        }
        
	}
    
    void worldToScreenGuiPos (){
        
        // WorldToScreenPoint gives pixel coordinates, which match pixelOffset. The depth value is
        // dropped.
        screenPosition = gameCam.WorldToScreenPoint(targetPosition.position);
        
        tempVectorTwo = infoText.pixelOffset;
        tempVectorTwo.x = screenPosition.x;
        tempVectorTwo.y = screenPosition.y;
        
        infoText.pixelOffset = tempVectorTwo;
    }
	
	#region help text fade triggers
	
	void OnTriggerEnter (Collider hit){
		
        if(hit.tag == "CharCtrl_dodo"){
            // Tracking starts before the fade, so the text is in place on its first visible frame.
            activateHelp =  true;
			
			// Stopping the other fade first keeps two coroutines from writing alpha at the same
			// time.
			StopCoroutine("FadeOut");
			infoText.enabled = true;
			StartCoroutine("FadeIn");
            
        }
		
	}
	
	void OnTriggerExit (Collider hit){
		
		if(hit.tag == "CharCtrl_dodo"){
			StopCoroutine("FadeIn");
			StartCoroutine("FadeOut");
		}
		
	}
	
	#endregion
	
	#region fade coroutines
	
	IEnumerator FadeIn (){
		inFade = true;
		
		float f = 0.0f;
        
        // Alpha goes up by 0.05 a frame, so a full fade-in takes about 21 frames.
        while(f <= 1.05f){
          	
			tempCol = infoText.color;
			tempCol.a = f;
			infoText.color = tempCol;
			
			yield return null; //wait a frame
			f = f + 0.05f;
		}
		
		inFade = false;
	}
	
	IEnumerator FadeOut (){
		inFade = true;
		
		float f = 1.0f;
        
        while(f >= 0.0f){
          	
			tempCol = infoText.color;
			tempCol.a = f;
			infoText.color = tempCol;
			
			yield return null; //wait a frame
			f = f - 0.05f;
		}
		
		// Tracking only ends after a complete fade-out. The text stays enabled at near-zero alpha.
		activateHelp = false;
		
		inFade = false;
	} 
	
	#endregion
	
}
