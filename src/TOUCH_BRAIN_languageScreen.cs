/*
 * Runs the language selection screen: at start it fades in, then picks touch or controller input
 * depending on whether a named joystick is present, and it keeps checking once a second to swap
 * between the two as a controller appears or disappears. The touch and controller input scripts
 * call the per-language down and up methods to scale the ten buttons. A confirmed choice goes
 * through setLanguage, which disables input, plays the screen's audio, saves the language index to
 * PlayerPrefs, fades to black and loads the next scene 1.5 seconds later. The joystickConnected
 * flag is shared by the polling loop and killInput, so the right input script gets switched off.
 */
using UnityEngine;
using System.Collections;

public class TOUCH_BRAIN_languageScreen : MonoBehaviour 
{
	public Transform camTrans;
	
	
	/// <summary>
	/// Written only by setGuiScale, which also fills the two strings below from it.
	/// </summary>
	public float widthHeightRatio;
	private string aspectString;
	private string ratioString;
	
	public Transform pressPtcsTRANS;
	public ParticleSystem[] pressPtcs;
	
	
	public CONTROL_fadeToBlack fadeToBlackCONTROL;
	AudioSource meinAudio;
	private Vector3 tempVector;
	
	/// <summary>
	/// Read only by chooseInput: 0 enables touch input, 1 enables controller input.
	/// </summary>
	public int inputTypeIndex;
	public input_touch_languageScreen inputTouchLanguage;
	public input_mfi_languageScreen inputMfiLanguage;
	public pickwalk_languageScreen pickwalkBrain;

	/// <summary>
	/// Joystick count reduced to 0 or 1; only the first reported name is checked.
	/// </summary>
	int connectedJoystickLen;
	/// <summary>
	/// True while controller input is the active scheme; mfiConnectionCheck compares against it to
	/// spot changes, and killInput uses it to pick which script to disable.
	/// </summary>
	bool joystickConnected;
	
	public touchFunctions_GUITEXTURE buttonEnglish;
	public touchFunctions_GUITEXTURE buttonFrench;
	public touchFunctions_GUITEXTURE buttonGerman;
	public touchFunctions_GUITEXTURE buttonSpanish;
	public touchFunctions_GUITEXTURE buttonItalian;
	public touchFunctions_GUITEXTURE buttonPortuguese;
	public touchFunctions_GUITEXTURE buttonRussian;
	public touchFunctions_GUITEXTURE buttonChinese;
	public touchFunctions_GUITEXTURE buttonJapanese;
	public touchFunctions_GUITEXTURE buttonKorean;
	bool joystickDetected;

	
	
	private void Start ()
	{
		// Caches the AudioSource on this GameObject; playSound plays it when a language is chosen.
		meinAudio = audio;
		fadeToBlackCONTROL.fadeToWhite ();
		
		initialInputSetup ();
	}
	
	void initialInputSetup ()
	{
		// A list whose first name is empty counts as no controller, otherwise the count is
		// collapsed to 1, so only cases 0 and 1 below can run.
		connectedJoystickLen = Input. GetJoystickNames (). Length;
		if (connectedJoystickLen > 0) 
		{
			if (Input. GetJoystickNames ()[0] == string.Empty)
			{
				connectedJoystickLen = 0;
			}
			else
			{
				connectedJoystickLen = 1;
			}
		}
		
		switch (connectedJoystickLen)
		{
			case 0:
				joystickConnected = false;
				inputTouchLanguage.enabled = true;
				// Touch input starts locked; unpauseTouchInput unlocks it 1.5 seconds later.
				StartCoroutine (unpauseTouchInput ());
			break;
			
			case 1:
				joystickConnected = true;
				inputMfiLanguage.enabled = true;
				// English is highlighted as the starting selection before controller input
				// unlocks.
				pickwalkBrain.resetActiveButton ();
				StartCoroutine (unpauseMfiInput ());
			break;
			
			default:
			break;			
		}
		
		
		// Started after the first choice so the loop compares against the joystickConnected value
		// just set.
		StartCoroutine (mfiConnectionCheck ());
		
	}
	
	/// <summary>
	/// Loops once per second for the life of the object; it acts only on a change, switching to
	/// controller input when a named joystick first appears and back to touch when it goes away.
	/// </summary>
	IEnumerator mfiConnectionCheck ()
	{
		while (true)
		{
			connectedJoystickLen = Input.GetJoystickNames (). Length;
			if (connectedJoystickLen > 0) 
			{
				if (Input. GetJoystickNames ()[0] == string.Empty)
				{
					joystickDetected = false;
				}
				else
				{
					joystickDetected = true;
				}
			}
			else
			{
				joystickDetected = false;
			}
			
			if (joystickDetected == true)
			{
				if (joystickConnected == true)
				{
					//cool we were connected last time too
				}
				else
				{
					//this is something new!
					joystickConnected = true;
					
					//move input into storage for later touch use
					inputTouchLanguage.enabled = false;
					
					//employ the mfi input system
					inputMfiLanguage.enabled = true;
					
					//reset the pickwalk
					pickwalkBrain.resetActiveButton ();
					
					//unlock the mfi input system
					inputMfiLanguage.unpauseMfi ();
				}
			}
			else
			{
				
				if (joystickConnected == true)
				{
					joystickConnected = false;
					
					inputMfiLanguage.enabled = false;
					
					// Releases all ten buttons so no controller highlight stays scaled down once
					// touch takes over.
					englishTouchUp ();
					frenchTouchUp ();
					germanTouchUp ();
					spanishTouchUp ();
					italianTouchUp ();
					portugueseTouchUp ();
					russianTouchUp ();
					chineseTouchUp ();
					japaneseTouchUp ();
					koreanTouchUp ();
					
					inputTouchLanguage.enabled = true;
					// Touch is unlocked at once here, unlike the 1.5 second delay at start.
					inputTouchLanguage.unlockTouch ();
				}
				else
				{
					//cool we were not were not connected last time too
					//but do nothing
				}
			}
			
			yield return new WaitForSeconds (1);
		}
	}
	
	
	IEnumerator unpauseTouchInput ()
	{
		// Input stays locked for 1.5 seconds after the screen starts.
		yield return new WaitForSeconds (1.5f);
		inputTouchLanguage.unlockTouch ();
	}
	
	IEnumerator unpauseMfiInput ()
	{
		yield return new WaitForSeconds (1.5f);
		inputMfiLanguage.unpauseMfi ();
	}
	
	
	
	
	
	public void englishTouchDown()
	{
		buttonEnglish.onTouchDownScale ();
	}
	
	public void englishTouchUp ()
	{
		buttonEnglish.onTouchUpScale ();
	}
	
	public void englishTouchUpHit ()
	{
		// Language indices 0 to 9, shared by every TouchUpHit method and pickwalk_languageScreen:
		// English, French, German, Spanish, Italian, Portuguese, Russian, Chinese, Japanese,
		// Korean.
		setLanguage (0);
	}
	
	
	public void frenchTouchDown()
	{
		buttonFrench.onTouchDownScale ();
	}
	
	public void frenchTouchUp()
	{
		buttonFrench.onTouchUpScale ();
	}
	
	public void frenchTouchUpHit ()
	{
		setLanguage (1);
	}
	
	
	public void germanTouchDown()
	{
		buttonGerman.onTouchDownScale ();
	}
	
	public void germanTouchUp()
	{
		buttonGerman.onTouchUpScale ();
	}
	
	public void germanTouchUpHit ()
	{
		setLanguage (2);
	}
	
	
	public void spanishTouchDown()
	{
		buttonSpanish.onTouchDownScale ();
	}
	
	public void spanishTouchUp()
	{
		buttonSpanish.onTouchUpScale ();
	}
	
	public void spanishTouchUpHit ()
	{
		setLanguage (3);
	}
	
	
	public void italianTouchDown()
	{
		buttonItalian.onTouchDownScale ();
	}
	
	public void italianTouchUp()
	{
		buttonItalian.onTouchUpScale ();
	}
	
	public void italianTouchUpHit ()
	{
		setLanguage (4);
	}
	
	
	public void portugueseTouchDown()
	{
		buttonPortuguese.onTouchDownScale ();
	}
	
	public void portugueseTouchUp()
	{
		buttonPortuguese.onTouchUpScale ();
	}
	
	public void portugueseTouchUpHit ()
	{
		setLanguage (5);
	}
	
	
	public void russianTouchDown ()
	{
		buttonRussian.onTouchDownScale ();
	}
	
	public void russianTouchUp ()
	{
		buttonRussian.onTouchUpScale ();
	}
	
	public void russianTouchUpHit ()
	{
		setLanguage (6);
	}
	
	
	public void chineseTouchDown()
	{
		buttonChinese.onTouchDownScale ();
	}
	
	public void chineseTouchUp ()
	{
		buttonChinese.onTouchUpScale ();
	}
	
	public void chineseTouchUpHit ()
	{
		setLanguage (7);
	}
	
	
	public void japaneseTouchDown ()
	{
		buttonJapanese.onTouchDownScale ();
	}
	
	public void japaneseTouchUp ()
	{
		buttonJapanese.onTouchUpScale ();
	}
	
	public void japaneseTouchUpHit ()
	{
		setLanguage (8);
	}
	
	
	public void koreanTouchDown ()
	{
		buttonKorean.onTouchDownScale ();
	}
	
	public void koreanTouchUp ()
	{
		buttonKorean.onTouchUpScale ();
	}
	
	public void koreanTouchUpHit ()
	{
		setLanguage (9);
	}
	
	
	/// <summary>
	/// Input is disabled before the 1.5 second fade so the active input script's Update stops
	/// running; Invoke finds loadNextLevel by its name string, so renaming that method breaks the
	/// scene change.
	/// </summary>
	public void setLanguage(int lIndex)
	{
		killInput ();
		
		playSound ();
		
		setLanguagePrefs (lIndex);
		
		fadeToBlackCONTROL.fadeToBlack ();
		Invoke ("loadNextLevel", 1.5f);
	}

	void killInput ()
	{
		// Disables whichever input script joystickConnected marks as active.
		if (!joystickConnected)
		{
			inputTouchLanguage.enabled = false;
		}
		else if (joystickConnected)
		{
			inputMfiLanguage.enabled = false;
		}
	}
	
	private void pressParticlesActivate (int collideIndex)
	{
		pressPtcs [0].Play ();
		pressPtcs [1].Play ();
	}
	
	private void playSound ()
	{
		meinAudio.Play ();
	}
	
	private void loadNextLevel ()
	{
		Application.LoadLevel ("headphoneLevel");
	}
	
	private void setLanguagePrefs (int languageIndex)
	{
		// selectedLanguage holds the 0 to 9 index and cleanPlay is set to 0; Save writes both to
		// disk now rather than on quit.
		PlayerPrefs.SetInt ("selectedLanguage", languageIndex);
		PlayerPrefs.SetInt ("cleanPlay", 0);
		PlayerPrefs.Save ();
	}
	
	private void setGuiScale ()
	{
		// Keeps the first three characters of the ratio as text: 1920/1080 = 1.777... gives 1.7
		// and moves the camera to z -9.24, 960/640 = 1.5 gives z -9.6, and any other ratio, such
		// as 1.333 for 4:3, leaves the camera as it is.
		widthHeightRatio = (float) Screen.width / (float) Screen.height;
		aspectString = widthHeightRatio.ToString ();
		
		ratioString = aspectString[0].ToString ();
		ratioString += aspectString[1].ToString ();
		ratioString += aspectString[2].ToString ();
		
		
		tempVector = camTrans.localPosition;
		
		Debug.Log (ratioString);
		if (ratioString == "1.7")
		{
			tempVector.z = -9.24f;
			camTrans.localPosition = tempVector;
		}
		else if (ratioString == "1.5")
		{
			tempVector.z = -9.6f;
			camTrans.localPosition = tempVector;
		}
		else
		{
			//do nothing
		}
	}
	
	private void chooseInput ()
	{
		// Case 1 also presses English down so the controller starts with a highlighted button.
		switch (inputTypeIndex)
		{
			case 0:
				inputTouchLanguage.enabled = true;
			break;
			
			case 1:
				inputMfiLanguage.enabled = true;
				englishTouchDown ();
			break;
			
			default:
			break;
		}
	}
}
