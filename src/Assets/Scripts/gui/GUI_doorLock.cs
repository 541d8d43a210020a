/*
 * Animates the door-lock HUD in and out and tells the HUD display whether the door-lock GUI is
 * visible. showLockGui marks the GUI as captured and shows it at once. hideLockGui plays the hide
 * animation and checks again 0.15 s later, hiding the display only if no show happened in between.
 * That way a quick hide followed by a show does not blank it.
 */
using UnityEngine;

public class GUI_doorLock : MonoBehaviour {
	
	//-------
    
    public bool lockStatus = false;
    
    public Transform lockButtonParent;
	
	//---------
	
	private Animation animNode;
    
    private bool inTimer = false;
    
    private bool isCaptured = false;
    
    public BRAIN_guiHudDisplay guiHudDisplayBRAIN;
	
	//---------
	
	#region core boiler plate

    void Awake (){
        animNode = animation;
    }
	
	
	#endregion
    
    #region animation controls
    
    public void hideLockGui (){
        isCaptured = false;
        animGuiHide();
        if(!inTimer){
            // inTimer lets only one delayed hide check be pending at a time.
            inTimer = true;
            Invoke("checkDoorLockHide", 0.15f);
        }
    }
    
    public void showLockGui (){
        isCaptured = true;
        guiHudDisplayBRAIN.doorLockGuiHudVis(true);
        animGuiShow();
    }
    
    public void unlockUpdate (){
        guiHudDisplayBRAIN.doorLockGuiHudVis(false);
    }
    
    void animGuiShow (){
        // Stopping first makes the show animation start over even if the hide animation is still
        // running.
        animNode.Stop();
        animNode.Play("GUI_smoothShow");
        animNode["GUI_smoothShow"].speed = 8;
    }
    
    void animGuiHide (){
        animNode.Play("GUI_smoothHide");
        animNode["GUI_smoothHide"].speed = 5;
    }
    
    void checkDoorLockHide (){
        if(!isCaptured){
            guiHudDisplayBRAIN.doorLockGuiHudVis(false);
        }
        inTimer = false;
    }
    
    #endregion
	
}
