/*
 * Toggles a selection between the stats screen's costume button at 0 and continue button at 1,
 * pressing the chosen one and releasing the other through statsScreenBRAIN. menuSelect fires the
 * selected button as a full tap.
 */
using UnityEngine;

public class pickwalk_eggStatsScreen : MonoBehaviour {

	private int menuIndex;
	
	public BRAIN_statsScreen statsScreenBRAIN;
	
	
	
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
		// With two buttons, any step wraps: -1 becomes 1 and 2 becomes 0.
		if(menuIndex <0)
			menuIndex = 1;
		if(menuIndex >1)
			menuIndex = 0;
	}
	
	//setting default button
	public void setDefaultActiveButton(int neuIndex){
		// The given index is not wrapped, so a value other than 0 or 1 highlights nothing.
		menuIndex = neuIndex;
		pickwalk();
	}
	
	void pickwalk(){
		switch(menuIndex){
			case 0	:
				statsScreenBRAIN.costumeOnTouchDown();
				statsScreenBRAIN.continueOnTouchUp();
				break;
			
			case 1	:
				statsScreenBRAIN.continueOnTouchDown();
				statsScreenBRAIN.costumeOnTouchUp();
				break;
			
		}
	}
	
	//selecting
	public void menuSelect(){
		switch(menuIndex){
			case 0	:
				statsScreenBRAIN.costumeOnTouchUp();
				statsScreenBRAIN.costumeOnTouchUpHit();
				break;
			
			case 1	:
				statsScreenBRAIN.continueOnTouchUp();
				statsScreenBRAIN.continueOnTouchUpHit();
				break;
		}
	}
}
