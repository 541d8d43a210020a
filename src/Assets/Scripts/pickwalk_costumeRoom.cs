/*
 * Steps a selection across the costume room's buttons and drives costumeBRAIN's touch handlers for
 * the chosen one. On page 0 the index wraps over 0 to 1, on page 1 over 0 to 2. Selecting index 1
 * changes the hat through dodoBrain instead of firing a tap.
 */
using UnityEngine;

public class pickwalk_costumeRoom : MonoBehaviour {

	private int menuIndex;
	
	// 0 = stats menu | 1 = power menu
	private int pageIndex;	
	
	public GUI_HUD_costumeTouchBrain costumeBRAIN;
	public BRAIN_dodoCostumeLevel dodoBrain;
	
	
	//pickwalking +
	public void pickWalkPlus(){
		menuIndex++;
		pickwalkIndexOrder();
		pickwalk();
	}
	
	
	//pickwalking -
	public void pickWalkMinus(){
		menuIndex--;
		pickwalkIndexOrder();
		pickwalk();
	}
	
	//index order
	void pickwalkIndexOrder(){
		// Any page other than 0 or 1 leaves both bounds at 0, pinning the index to 0. Example: on
		// page 0 at index 1, a plus step gives 2, which is above 1 and wraps to 0.
		int indexMin = 0;
		int indexMax =0;
		switch(pageIndex){
			case 0:
			indexMin = 0;
			indexMax = 1;
			break;
			
			case 1:
			indexMin = 0;
			indexMax = 2;
			break;
		}
		
		if(menuIndex < indexMin)
			menuIndex = indexMax;
		if(menuIndex >indexMax)
			menuIndex = indexMin;
	}
	
	//select new button
	public void setActiveButton(int buttonIndex){
		// No wrap is applied here, so an index outside 0 to 2 matches no pickwalk case and presses
		// nothing.
		menuIndex = buttonIndex;
		pickwalk();
	}
	
	// set page index
	public void setPageIndex(int newIndex){
		pageIndex = newIndex;
	}
	
	//pickwalk
	void pickwalk(){
		// Each case presses one button and releases the other two.
		switch(menuIndex){
			case 0	:
				
				costumeBRAIN.menuButtonOnTouchDown();
				costumeBRAIN.continueOnTouchUp();
				costumeBRAIN.hatOnTouchUp();
				break;
			
			case 1	:
				costumeBRAIN.hatOnTouchDown();
				costumeBRAIN.menuButtonOnTouchUp();
				costumeBRAIN.continueOnTouchUp();
				break;
			
			case 2	:
				costumeBRAIN.continueOnTouchDown();
				costumeBRAIN.menuButtonOnTouchUp();
				costumeBRAIN.hatOnTouchUp();
				break;
		}
	}
	
	//selecting
	public void menuSelect(){
		switch(menuIndex){
			case 0	:
				costumeBRAIN.menuButtonOnTouchUp();
				costumeBRAIN.menuButtonOnTouchUpHit();
				break;
				
			case 1	:
				// The hat is not a one-shot tap: it advances the hat index and shows a pressed
				// state that hatButtonUp releases later.
				dodoBrain.addHatIndex();
				costumeBRAIN.hatOnTouchDownCol();
				break;
				
			case 2	:
				costumeBRAIN.continueOnTouchUp();
				costumeBRAIN.continueOnTouchUpHit();
				break;
		}
	}
	
	//up button
	public void hatButtonUp(){
		// Only releases the hat if it is still the selected button.
		switch(menuIndex){
			case 1	:
				costumeBRAIN.hatOnTouchUpCol();
				break;
		}
	}
	
	
	
}
