/*
 * Moves a controller highlight across the main menu's three pages and triggers the highlighted
 * button on BRAIN_mainMenu. pageIndex bounds menuIndex (page 0: 0 to 4, page 1: 5 to 10, page 2:
 * 11 to 12), and menuSelect changes page through setNewActiveButton followed by pickwalk so the
 * new highlight is drawn. The reset page also tells input_mfi_mainMenu which menu is active, and
 * buy-full selections move the highlight back after a one-second coroutine.
 */
using UnityEngine;
using System.Collections;

public class pickwalk_mainMenu : MonoBehaviour 
{
	int menuIndex; //0 = play, 1 = tutorial, 2 = costumes,
					//3 = options, 4 = buy full,
					//5 = language, 6 = music, 7 = reset, 8 = credits,
					//9 = back, 10 = buy full page 2, 11 = reset yes,
					//12 = reset no;
	int pageIndex;

	public BRAIN_mainMenu mainMenuBRAIN;
	public input_mfi_mainMenu inputMfi;


	public void pickWalkPlus ()
	{
		menuIndex ++;
		pickwalkIndexOrder ();
		pickwalk ();
	}

	public void pickWalkMinus ()
	{
		menuIndex --;
		pickwalkIndexOrder ();
		pickwalk ();
	}

	/// <summary>
	/// Wraps within the page: on page 2, plus from 12 gives 13, which becomes 11. An unknown page
	/// leaves both bounds at 0.
	/// </summary>
	void pickwalkIndexOrder ()
	{
		int indexBack = 0;
		int indexForward = 0;
		
		switch (pageIndex)
		{
			case 0:
				indexBack = 0;
				indexForward = 4;
			break;

			case 1:
				indexBack = 5;
				indexForward = 10;
			break;

			case 2:
				indexBack = 11;
				indexForward = 12;
			break;

			default:
			break;
		}

		if (menuIndex < indexBack)
		{
			// the last
			menuIndex = indexForward;
		}
		
		if (menuIndex > indexForward)
		{
			// the first
			menuIndex = indexBack;
		}
	}

	/// <summary>
	/// Each case presses its button and releases its neighbours; play and back also release buttons
	/// from other pages, since menuSelect jumps between them.
	/// </summary>
	public void pickwalk ()
	{
		switch (menuIndex)
		{
			case 0:
				mainMenuBRAIN.buttonPlayTouchDown ();
				mainMenuBRAIN.buttonTutorialTouchUp ();
				mainMenuBRAIN.buttonBackTouchUp ();
				mainMenuBRAIN.buttonOptionsTouchUp ();
				mainMenuBRAIN.buttonBuyFullTouchUp ();
			break;

			case 1:
				mainMenuBRAIN.buttonTutorialTouchDown ();
				mainMenuBRAIN.buttonPlayTouchUp ();
				mainMenuBRAIN.buttonCostumesTouchUp ();
			break;

			case 2:
				mainMenuBRAIN.buttonCostumesTouchDown ();
				mainMenuBRAIN.buttonOptionsTouchUp ();
				mainMenuBRAIN.buttonTutorialTouchUp ();
			break;

			case 3:
				mainMenuBRAIN.buttonOptionsTouchDown ();
				mainMenuBRAIN.buttonCostumesTouchUp ();
				mainMenuBRAIN.buttonBuyFullTouchUp ();
			break;

			// Indices 4 and 10 highlight the same buy-full button, once on each page.
			case 4:
				mainMenuBRAIN.buttonBuyFullTouchDown ();
				mainMenuBRAIN.buttonLanguageTouchUp ();
				mainMenuBRAIN.buttonOptionsTouchUp ();
				mainMenuBRAIN.buttonPlayTouchUp ();
			break;

			case 5:
				mainMenuBRAIN.buttonLanguageTouchDown ();
				mainMenuBRAIN.buttonMusicTouchUp ();
				mainMenuBRAIN.buttonBackTouchUp ();
				mainMenuBRAIN.buttonBuyFullTouchUp ();
			break;

			case 6:
				mainMenuBRAIN.buttonMusicTouchDown ();
				mainMenuBRAIN.buttonLanguageTouchUp ();
				mainMenuBRAIN.buttonResetTouchUp ();
			break;

			case 7:
				mainMenuBRAIN.buttonResetTouchDown ();
				mainMenuBRAIN.buttonMusicTouchUp ();
				mainMenuBRAIN.buttonCreditsTouchUp ();
			break;

			case 8:
				mainMenuBRAIN.buttonCreditsTouchDown ();
				mainMenuBRAIN.buttonBackTouchUp ();
				mainMenuBRAIN.buttonResetTouchUp ();
			break;

			case 9:
				mainMenuBRAIN.buttonBackTouchDown ();
				mainMenuBRAIN.buttonCreditsTouchUp ();
				mainMenuBRAIN.buttonPlayTouchUp ();
				mainMenuBRAIN.buttonLanguageTouchUp ();
				mainMenuBRAIN.buttonBuyFullTouchUp ();
			break;

			case 10:
				mainMenuBRAIN.buttonBuyFullTouchDown ();
				mainMenuBRAIN.buttonLanguageTouchUp ();
				mainMenuBRAIN.buttonBackTouchUp ();
				mainMenuBRAIN.buttonPlayTouchUp ();
			break;

			case 11:
				mainMenuBRAIN.buttonResetYesTouchDown ();
				mainMenuBRAIN.buttonResetNoTouchUp ();
			break;

			case 12:
				mainMenuBRAIN.buttonResetYesTouchUp ();
				mainMenuBRAIN.buttonResetNoTouchDown ();
			break;

			default:
			break;
		}

	}

	public void menuSelect ()
	{
		switch (menuIndex)
		{
			case 0:
				mainMenuBRAIN.buttonPlayTouchUp ();
				mainMenuBRAIN.buttonPlayTouchUpHit ();
			break;

			case 1:
				mainMenuBRAIN.buttonTutorialTouchUp ();
				mainMenuBRAIN.buttonTutorialTouchUpHit ();
			break;

			case 2:
				mainMenuBRAIN.buttonCostumesTouchUp ();
				mainMenuBRAIN.buttonCostumesTouchUpHit ();
			break;

			case 3:
				// Options moves to page 1 with language highlighted.
				mainMenuBRAIN.buttonOptionsTouchUpHit ();
				setNewActiveButton (5, 1);
				pickwalk ();
			break;

			case 4:
				mainMenuBRAIN.buttonBuyFullTouchUp ();
				mainMenuBRAIN.buttonBuyFullTouchUpHit ();
				StartCoroutine (buyFullButtonTimerPage1 ());
			break;

			case 5:
				mainMenuBRAIN.buttonLanguageTouchUp ();
				mainMenuBRAIN.buttonLanguageTouchUpHit ();
			break;

			case 6:
				mainMenuBRAIN.buttonMusicTouchUpHit ();
			break;

			case 7:
				mainMenuBRAIN.buttonResetTouchUp ();
				mainMenuBRAIN.buttonResetTouchUpHit ();
				// Reset opens the confirm page with yes highlighted and sets the controller
				// input's menu index to 1; choosing no sets it back to 0 and returns to language
				// on page 1.
				setNewActiveButton (11, 2);
				pickwalk ();
				inputMfi.setMfiMenuIndex (1);
			break;

			case 8:
				mainMenuBRAIN.buttonCreditsTouchUp ();
				mainMenuBRAIN.buttonCreditsTouchUpHit ();
			break;

			// Back returns to page 0 with play highlighted.
			case 9:
				mainMenuBRAIN.buttonBackTouchUpHit ();
				setNewActiveButton (0, 0);
				pickwalk ();
			break;

			case 10:
				mainMenuBRAIN.buttonBuyFullTouchUp ();
				mainMenuBRAIN.buttonBuyFullTouchUpHit ();
				StartCoroutine (buyFullButtonTimerPage2 ());
			break;

			case 11: //reset yes
				mainMenuBRAIN.buttonResetYesTouchUp ();
				mainMenuBRAIN.buttonResetYesTouchUpHit ();
			break;

			case 12: //reset no
				mainMenuBRAIN.buttonResetNoTouchUp ();
				mainMenuBRAIN.buttonResetNoTouchUpHit ();
				setNewActiveButton (5, 1);
				pickwalk ();
				inputMfi.setMfiMenuIndex (0);
			break;

			default:
			break;
		}
	}

	public void setNewActiveButton(int newMenuIndex, int newPageIndex)
	{
		menuIndex = newMenuIndex;
		pageIndex = newPageIndex;
	}

	/// <summary>
	/// After one second the highlight returns to play on page 0.
	/// </summary>
	IEnumerator buyFullButtonTimerPage1()
	{
		yield return new WaitForSeconds (1);
		setNewActiveButton (0, 0);
		pickwalk ();
	}

	/// <summary>
	/// After one second the highlight returns to language on page 1.
	/// </summary>
	IEnumerator buyFullButtonTimerPage2()
	{
		yield return new WaitForSeconds (1);
		setNewActiveButton (5, 1);
		pickwalk ();
	}

}
