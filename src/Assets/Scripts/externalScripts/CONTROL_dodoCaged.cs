/*
 * Runs the caged-dodo scene. Each tap-driven jump shakes the camera partway through the jump and
 * counts one hit. On the fifth hit the cage slides down, explodes, and the whole caged setup is
 * switched off, which reveals the normal dodo and the game HUD. Awake hides the HUD and the dodo
 * model. Start either restores them right away, when a saved "cageBreakout" of 1 shows the escape
 * already happened, or starts the subtitles.
 */
using UnityEngine;
using System.Collections;

public class CONTROL_dodoCaged : MonoBehaviour {
	
	//-------
    
    public ParticleSystem detachDust;
	public ParticleSystem explosionDust;
    public ParticleSystem explosionDebris;
    
    public Animation dodoCagedAnim;
    
    private CAMERA_shakey shakeyCamera;
    
    /// <summary>
    /// Blocks new jumps while a shake is pending. It stays true for good once the cage drop starts.
    /// </summary>
    private bool inTimer = false;
    /// <summary>
    /// Counts completed shakes. Update compares it with 5 to start the cage drop.
    /// </summary>
    private int hitCount = 0;
    private bool exploded = false;
    
    public Transform dodoCagePos;
    
    private Vector3 tempPosVector;
    
    public Renderer[] cagedGeoRenders;
    
    private CONTROL_dodoCaged dodoCagedCONTROL;
    public touchBrain_dodoCaged dodoCagedTouchBrain;
    
    private BRAIN_guiHudDisplay guiHudDisplayBRAIN;
    
    private Renderer dodoGeoRenderer;
    
    public CONTROL_subtitles subtitlesCONTROL;
	
	//-------
	
	void Awake (){
		shakeyCamera = GameObject.FindWithTag("shakeyCAM").GetComponent<CAMERA_shakey>();
        dodoCagedCONTROL = gameObject.GetComponent<CONTROL_dodoCaged>();
		
		guiHudDisplayBRAIN = GameObject.FindWithTag("GUI_HUD_displayBrain").GetComponent<BRAIN_guiHudDisplay>();
		dodoGeoRenderer = GameObject.FindWithTag("dodoGEO").GetComponent<Renderer>();
		
		guiHudDisplayBRAIN.gameGuiHudVis(false);
        dodoGeoRenderer.enabled = false;
	}
	
	//------
	
	void Start (){
        // On the very first run the key is missing, so it is created as 0 and the intro subtitles
        // play.
        if(!PlayerPrefs.HasKey("cageBreakout")){
			PlayerPrefs.SetInt("cageBreakout", 0);
            subtitlesCONTROL.enableSubtitles();
        }else{
            if(PlayerPrefs.GetInt("cageBreakout") == 1){
                disableDodoCaged();
                guiHudDisplayBRAIN.gameGuiHudVis(true);
                dodoGeoRenderer.enabled = true;
            }else{
                subtitlesCONTROL.enableSubtitles();
            }
        }
		
	}

	
	// Update is called once per frame
	void Update (){
        if(!exploded){
            
            // Idle is restarted whenever the jump is not playing, so the model returns to idle
            // after each jump.
            if(!dodoCagedAnim.IsPlaying("dodoCaged_jump")){
                dodoCagedAnim.Play("dodoCaged_idle");
            }
        
            // The extra increment moves the count past 5, so the drop starts only once.
            if(hitCount == 5){
                detachDust.Play();
                StartCoroutine("cageDrop");
                hitCount++;
            }
        }
	}
    
    
    public void dodoCagedJump(){
        if(!inTimer){
            dodoCagedAnim.Stop();
            dodoCagedAnim.Play("dodoCaged_jump");
            dodoCagedAnim["dodoCaged_jump"].speed = 1.5f;
            StartCoroutine("dodoCamShake");
        }
    }
    
    IEnumerator dodoCamShake(){
        inTimer = true;
        // Waits 0.4 times the jump state's length, so the shake and the hit land partway through
        // the jump.
        yield return new WaitForSeconds((dodoCagedAnim["dodoCaged_jump"].length) * 0.4f);
        shakeyCamera.shakeCamera();
        hitCount++;
        inTimer = false;
    }
    
    public void disableDodoCaged(){
        for(int i = 0; i < cagedGeoRenders.Length; i++){
            cagedGeoRenders[i].enabled = false; //stop geo renders
        }
        
        dodoCagedAnim.enabled = false;
        // Turning off this component also stops Update, so no more hits are counted.
        dodoCagedCONTROL.enabled = false;
        
        // Tapping stops here as well, so the smash button cannot call dodoCagedJump again.
        dodoCagedTouchBrain.disableCageTouch();
        
        dodoGeoRenderer.enabled = true;
        
        guiHudDisplayBRAIN.gameGuiHudVis(true);
    }
    
    private void explodeCage(){
		explosionDust.Play();
		explosionDebris.Play();
        exploded = true;
	}
	
    IEnumerator cageDrop(){
        // Left true on purpose in effect: jumps requested after the drop begins are ignored.
        inTimer = true;
        
        float tempPos = -7.55f;
        
        // Starting at -7.55 and stepping -0.07 each frame, y is set 11 times (the last is -8.25)
        // before -8.32 ends the loop.
        while(tempPos > -8.3f){
            tempPosVector = dodoCagePos.position;
            tempPosVector.y = tempPos;
            dodoCagePos.position = tempPosVector;
            yield return null;
            tempPos -= 0.07f;
        }
        
        explodeCage();
        
        disableDodoCaged();
        
        // Marks the escape so later Starts skip the cage. It is not flushed with PlayerPrefs.Save
        // here.
        PlayerPrefs.SetInt("cageBreakout", 1);
    }
	
}
