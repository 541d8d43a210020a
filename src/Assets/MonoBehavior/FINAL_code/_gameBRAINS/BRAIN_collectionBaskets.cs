/*
 * Attaches the egg, heart and stats basket objects to the main camera so they follow it. It then
 * places each basket in world space behind the centre of its HUD texture, 2 units in front of the
 * camera.
 */
using UnityEngine;

public class BRAIN_collectionBaskets : MonoBehaviour {
	
	Camera gameCam;
	Transform gameCamTrans;
	
	public Transform eggBasketTrans;
	public Transform heartBasketTrans;
	public Transform statBasketTrans;
	
	Vector2 guiCenterPos;
	
	public BRAIN_state stateBRAIN; 
	
	public GUITexture doorStatsGui;
	public GUITexture healthGui;
	public GUITexture eggCountGui;
	
	void Awake () {
		gameCam = GameObject.FindWithTag("MainCamera").GetComponent<Camera>();
		gameCamTrans = GameObject.FindWithTag("MainCamera").GetComponent<Transform>();
		
		eggCountGui = GameObject.FindWithTag("GUITEXTURE_eggCount").GetComponent<GUITexture>();
		healthGui = GameObject.FindWithTag("GUI_HUD_health").GetComponent<GUITexture>();
		stateBRAIN = GameObject.FindWithTag("BRAIN_game").GetComponent<BRAIN_state>();
		
				
		// Parenting to the camera keeps the baskets fixed on screen once they are positioned.
		eggBasketTrans.parent = gameCamTrans;
		heartBasketTrans.parent = gameCamTrans;		
		statBasketTrans.parent = gameCamTrans;
	}
	
	void Start () {
		// Positioning runs 0.1 s after Start rather than in Start itself.
		Invoke("getBasketsScreenCenter", 0.1f);
			
	}
	
	void getBasketsScreenCenter(){
		guiCenterPos = eggCountGui.GetScreenRect().center;
		// Screen-space centre plus a depth of 2 gives the world point 2 units from the camera
		// under that HUD element.
		eggBasketTrans.position = gameCam.ScreenToWorldPoint(new Vector3(guiCenterPos.x, guiCenterPos.y, 2));
		
		guiCenterPos = healthGui.GetScreenRect().center;
		heartBasketTrans.position = gameCam.ScreenToWorldPoint(new Vector3(guiCenterPos.x, guiCenterPos.y, 2));
		
		// The stats basket is only placed in the door room, where doorStatsGui must be assigned.
		if(stateBRAIN.inDoorRoom){
		guiCenterPos = doorStatsGui.GetScreenRect().center;
		statBasketTrans.position = gameCam.ScreenToWorldPoint(new Vector3(guiCenterPos.x, guiCenterPos.y, 2));	
		}
	}
}
