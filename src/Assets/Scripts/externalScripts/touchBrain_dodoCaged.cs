/*
 * While enabled, checks every touch that began this frame and calls the cage control's jump when
 * the touch hits the smash button. The cage control calls disableCageTouch when the cage breaks.
 * That stops the checks, turns off this component and the button, and moves the button's parent
 * off-screen.
 */
using UnityEngine;

public class touchBrain_dodoCaged : MonoBehaviour {
	
	//-------------
    
    public Transform cagedSmashButtonParent;
	
	public GUITexture cagedSmashButton;
    
    public CONTROL_dodoCaged dodoCagedCONTROL;
	
	private bool isDisabled = false;
	
	private touchBrain_dodoCaged dodoCagedTouchBrain;
	
	//-------------
	
	void Awake (){
		dodoCagedTouchBrain = gameObject.GetComponent<touchBrain_dodoCaged>();
	}
    
	// Use this for initialization
	void Start (){
	}
	
	// Update is called once per frame
	void Update () {
		if(!isDisabled){
			dodoCagedGuiTouchCheck(); //check for cage smash gui touch
		}
	}
	
	#region dodo caged touch check
	
	void dodoCagedGuiTouchCheck (){
        if(Input.touches.Length > 0){
            for (int i = 0; i < Input.touchCount; i++) {
                // Only Began touches count, so holding a finger down does not jump again.
                if (Input.GetTouch(i).phase == TouchPhase.Began) {
                    //---touch for each gui
                    if(cagedSmashButton.HitTest (Input.GetTouch(i).position) == true){
                        dodoCagedCONTROL.dodoCagedJump();
                    }
                }
            }
        }
	}
	
	#endregion
    
    public void disableCageTouch(){
        isDisabled = true;
        
        dodoCagedTouchBrain.enabled = false;
		cagedSmashButton.enabled = false;
        // y = 10 is outside the viewport range, which moves the button off-screen.
        cagedSmashButtonParent.position = new Vector3(0, 10, 0);
        
    }
	
}
