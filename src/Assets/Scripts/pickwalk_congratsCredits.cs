/*
 * Moves a selection cursor through four completion-screen buttons: menu, review, twitter and
 * facebook at indexes 0 to 3. It drives completionScreenBRAIN's touch handlers as if each button
 * were being pressed and released.
 */
using UnityEngine;

public class pickwalk_congratsCredits : MonoBehaviour {

private int menuIndex;

public BRAIN_completionScreen completionScreenBRAIN;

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
		// Wraps the index at both ends: -1 becomes 3 and 4 becomes 0.
		if(menuIndex <0)
			menuIndex =3;
		if(menuIndex >3)
			menuIndex =0;
	}
	
	//pickwalk
	void pickwalk(){
		// Each case presses the new button and releases its two wrap-around neighbours, the only
		// buttons a single step can come from. For example, moving from 3 to 0 releases facebook
		// and review.
		switch(menuIndex){
			case 0	:
				
				completionScreenBRAIN.menuOnTouchDown();
				completionScreenBRAIN.reviewOnTouchUp();
				completionScreenBRAIN.facebookOnTouchUp();
				break;
			
			case 1	:
				completionScreenBRAIN.reviewOnTouchDown();
				completionScreenBRAIN.menuOnTouchUp();
				completionScreenBRAIN.twitterOnTouchUp();
				break;
			
			case 2	:
				completionScreenBRAIN.twitterOnTouchDown();
				completionScreenBRAIN.facebookOnTouchUp();
				completionScreenBRAIN.reviewOnTouchUp();
				break;
			
			case 3	:
				completionScreenBRAIN.facebookOnTouchDown();
				completionScreenBRAIN.menuOnTouchUp();
				completionScreenBRAIN.twitterOnTouchUp();
				break;
		}
	}
	
	//selecting
	public void menuSelect(){
		// A release followed by a hit mirrors a finished tap on the selected button.
		switch(menuIndex){
			case 0	:
				completionScreenBRAIN.menuOnTouchUp();
				completionScreenBRAIN.menuOnTouchUpHit();
				break;
				
			case 1	:
				completionScreenBRAIN.reviewOnTouchUp();
				completionScreenBRAIN.reviewOnTouchUpHit();
				break;
				
			case 2	:
				completionScreenBRAIN.twitterOnTouchUp();
				completionScreenBRAIN.twitterOnTouchUpHit();
				break;
				
			case 3	:
				completionScreenBRAIN.facebookOnTouchUp();
				completionScreenBRAIN.facebookOnTouchUpHit();
				break;
		}
	}
	
	//setActive button
	public void setDefaultActiveButton(){
		// Jumps straight to index 0 without wrapping and presses menu, releasing review and
		// facebook.
		menuIndex = 0;
		pickwalk();
	}
	
}
