/*
 * Moves a controller highlight over the ten language buttons of TOUCH_BRAIN_languageScreen,
 * wrapping from 9 to 0 and from 0 to 9, and confirms the highlighted language through menuSelect.
 * Each move presses the new button and releases its two neighbours, so only one stays scaled down.
 */
using UnityEngine;

public class pickwalk_languageScreen : MonoBehaviour 
{
	/// <summary>
	/// Uses the same 0 to 9 language order as the TouchUpHit methods.
	/// </summary>
	public int menuIndex;
	public TOUCH_BRAIN_languageScreen languageTouchBrain;

	public void pickwalkPlus ()
	{
		menuIndex ++;
		pickwalkIndexOrder ();
		pickwalk ();
	}

	public void pickwalkMinus ()
	{
		menuIndex --;
		pickwalkIndexOrder ();
		pickwalk ();
	}
	
	/// <summary>
	/// Called when controller input takes over, so English starts highlighted.
	/// </summary>
	public void resetActiveButton ()
	{
		menuIndex = 0;
		pickwalk ();
	}

	void pickwalkIndexOrder ()
	{
		if (menuIndex < 0)
		{
			menuIndex = 9;
		}
		
		if (menuIndex > 9)
		{
			menuIndex = 0;
		}
	}
	

	/// <summary>
	/// E.g. minus from 0 gives -1, wrapped to 9, which presses Korean and releases English and
	/// Japanese, the buttons on either side.
	/// </summary>
	void pickwalk ()
	{
		switch (menuIndex)
		{
			//english
			case 0:
				languageTouchBrain.englishTouchDown ();
				languageTouchBrain.frenchTouchUp ();
				languageTouchBrain.koreanTouchUp ();
			break;

			//french
			case 1:
				languageTouchBrain.englishTouchUp ();
				languageTouchBrain.frenchTouchDown ();
				languageTouchBrain.germanTouchUp ();
			break;
			
			//german
			case 2:
				languageTouchBrain.spanishTouchUp ();
				languageTouchBrain.frenchTouchUp ();
				languageTouchBrain.germanTouchDown ();
			break;
			
			//spanish
			case 3:
				languageTouchBrain.spanishTouchDown ();
				languageTouchBrain.italianTouchUp ();
				languageTouchBrain.germanTouchUp ();
			break;
			
			//italian
			case 4:
				languageTouchBrain.spanishTouchUp ();
				languageTouchBrain.italianTouchDown ();
				languageTouchBrain.portugueseTouchUp ();
			break;
			
			//portuguese
			case 5:
				languageTouchBrain.portugueseTouchDown ();
				languageTouchBrain.italianTouchUp ();
				languageTouchBrain.russianTouchUp ();
			break;
			
			//russian
			case 6:
				languageTouchBrain.russianTouchDown ();
				languageTouchBrain.portugueseTouchUp ();
				languageTouchBrain.chineseTouchUp ();
			break;
			
			//chinese
			case 7:
				languageTouchBrain.chineseTouchDown ();
				languageTouchBrain.russianTouchUp ();
				languageTouchBrain.japaneseTouchUp ();
			break;
			
			//japanese
			case 8:
				languageTouchBrain.japaneseTouchDown ();
				languageTouchBrain.chineseTouchUp ();
				languageTouchBrain.koreanTouchUp ();
			break;
			
			//korean
			case 9:
				languageTouchBrain.koreanTouchDown ();
				languageTouchBrain.englishTouchUp ();
				languageTouchBrain.japaneseTouchUp ();
			break;
			
			default:
			break;
		}
	}

	/// <summary>
	/// Each case releases the highlighted button and fires its hit method; the final setLanguage
	/// call passes menuIndex directly, the same index the case's hit method uses.
	/// </summary>
	public void menuSelect ()
	{
		switch (menuIndex)
		{
			case 0:
				languageTouchBrain.englishTouchUp ();
				languageTouchBrain.englishTouchUpHit ();
			break;
			
			case 1:
				languageTouchBrain.frenchTouchUp ();
				languageTouchBrain.frenchTouchUpHit ();
			break;
			
			case 2:
				languageTouchBrain.germanTouchUp ();
				languageTouchBrain.germanTouchUpHit ();
			break;
			
			case 3:
				languageTouchBrain.spanishTouchUp ();
				languageTouchBrain.spanishTouchUpHit ();
			break;
			
			case 4:
				languageTouchBrain.italianTouchUp ();
				languageTouchBrain.italianTouchUpHit ();
			break;
			
			case 5:
				languageTouchBrain.portugueseTouchUp ();
				languageTouchBrain.portugueseTouchUpHit ();
			break;
			
			case 6:
				languageTouchBrain.russianTouchUp ();
				languageTouchBrain.russianTouchUpHit ();
			break;
			
			case 7:
				languageTouchBrain.chineseTouchUp ();
				languageTouchBrain.chineseTouchUpHit ();
			break;
			
			case 8:
				languageTouchBrain.japaneseTouchUp ();
				languageTouchBrain.japaneseTouchUpHit ();
			break;
			
			case 9:
				languageTouchBrain.koreanTouchUp ();
				languageTouchBrain.koreanTouchUpHit ();
			break;
			
			default:
			break;
			
		}
		languageTouchBrain.setLanguage (menuIndex);
	}

}
