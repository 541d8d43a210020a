/*
 * Runs the costume screen. Start reads how many hats are unlocked and which hat was last saved
 * from PlayerPrefs, creating either key with a default if it is missing, then shows that hat and
 * sets its title text. Input code calls rotateDodo to spin the model and addHatIndex to step
 * through the unlocked hats. A choice is only kept across loads once setSavePrefs is called, so
 * leaving through toMainMenuLevel without it keeps the previously saved hat.
 */
using UnityEngine;

public class BRAIN_dodoCostumeLevel : MonoBehaviour {
	
	//---------
	
	public costumeLevel_hatVis[] hatVisCostumeLevel;
	
    
    public Transform dodoHeadJoint;
    
    private Transform dodoTrans;
    
    /// <summary>
    /// -1 means no hat; any other value indexes hatVisCostumeLevel.
    /// </summary>
    public int hatIndex = -1;
    
    private float inputX;
    
    public float speed = 64;
    
    public GUI_HUD_costumeTouchBrain costumeTouchBrainGUIHUD;
    
    private int unlockedIndexNum;
    
    private Renderer currentHatRenderer;
    
    //--------
	
    public language_costumeLevel costumeLevelLanguage;
	
	//---------
    
	void Start (){
        if(!PlayerPrefs.HasKey("unlockedCostumeNum")){
            PlayerPrefs.SetInt("unlockedCostumeNum", 0);
        }
        unlockedIndexNum = PlayerPrefs.GetInt("unlockedCostumeNum");
        
        dodoTrans = transform;
        
        if(!PlayerPrefs.HasKey("currentHat")){
            PlayerPrefs.SetInt("currentHat", -1);
        }
        
        hatIndex = PlayerPrefs.GetInt("currentHat");
        
        // The -1 guard is needed because -1 is not a valid array index.
        if(hatIndex != -1){
            hatVisCostumeLevel[hatIndex].hatEnableDisableVis(true);
        }
        
		costumeLevelLanguage.languageSetup();
		costumeLevelLanguage.setHatTitleText(hatIndex);
    }
    
    public void rotateDodo(float rotationValue){
        
        // Zero input skips the snapping and rotates by nothing.
        if(rotationValue != 0){
            
            // Input is snapped to two speeds per direction: 0.3 becomes 0.5 and 0.8 becomes 1.0,
            // so 0.8 turns the model by -1 * 64 * fixedDeltaTime degrees. The later checks cannot
            // undo an earlier snap, because 0.5 and 1.0 fail every check after them.
            if(rotationValue >= 0.0f && rotationValue <= 0.5f){
                rotationValue = 0.5f;
            }
            
            if(rotationValue > 0.5f){
                rotationValue = 1.0f;
            }
            
            if(rotationValue <= 0.0f && rotationValue >= -0.5f){
                rotationValue = -0.5f;
            }
            
            if(rotationValue < -0.5f){
                rotationValue = -1.0f;
            }
        }
        
        dodoTrans.Rotate(0, -rotationValue * speed * Time.fixedDeltaTime, 0);
    }
    
    public void addHatIndex(){
        hatIndex++;
        
        // Wraps back to no hat after the last unlocked one. With 3 unlocked the order is -1, 0, 1,
        // 2, -1. With 0 unlocked, -1 goes to 0 and straight back to -1, so no hat can be chosen.
        if(hatIndex == unlockedIndexNum){
            hatIndex = -1;
        }
        
        if(hatIndex == -1){
            for(int i = 0; i < hatVisCostumeLevel.Length; i++){
                hatVisCostumeLevel[i].hatEnableDisableVis(false);
            }
        }else{
            // Every hat is hidden before the chosen one is shown, so only one is ever visible.
            for(int i = 0; i < hatVisCostumeLevel.Length; i++){
                hatVisCostumeLevel[i].hatEnableDisableVis(false);
            }
            hatVisCostumeLevel[hatIndex].hatEnableDisableVis(true);
        }
        
        costumeLevelLanguage.setHatTitleText(hatIndex);
        
    }
    
    public void setSavePrefs(){
        PlayerPrefs.SetInt("currentHat", hatIndex);
        PlayerPrefs.Save();
    }
    
    public void toMainMenuLevel(){
        Application.LoadLevel("mainMenuLevel");
    }
}
