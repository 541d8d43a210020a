/*
 * Drives a language-choice screen from touches and calls languageScreenBrain directly, with no
 * buffering. Reading is gated by freezeInput, which Start leaves locked for 1.5 seconds. After
 * that each Update reads the first touch. A touch landing on a language texture gets a down call,
 * the finger that pressed it gets an up call when it lifts, and an up-hit call follows if it lifts
 * still over that texture. Each button's fingerId field links the press to its release, and
 * setTouchLock and unlockTouch toggle the gate.
 */
using UnityEngine;

public class input_touch_languageScreen : MonoBehaviour 
{
	private int currentFingerId;
		
	/// <summary>
	/// Owning finger per language button, -1 when none. fingerId 0 is a real id, which is why Start
	/// sets -1.
	/// </summary>
	private int buttonEnglishFingerId;
	private int buttonFrenchFingerId;
	private int buttonGermanFingerId;
	private int buttonSpanishFingerId;
	private int buttonItalianFingerId;
	private int buttonPortugueseFingerId;
	private int buttonRussianFingerId;
	private int buttonChineseFingerId;
	private int buttonJapaneseFingerId;
	private int buttonKoreanFingerId;
	
	
	private Vector2 tempTouchPos;
	private TouchPhase currentTouchPhase;
	private bool touchBegin;
	private bool touchEnd;
	private string tempString;
							 
	public TOUCH_BRAIN_languageScreen languageScreenBrain;
	
	public GUITexture  guiEnglish;
	public GUITexture  guiFrench;
	public GUITexture  guiGerman;
	public GUITexture  guiSpanish;
	public GUITexture  guiItalian;
	public GUITexture  guiPortuguese;
	public GUITexture  guiRussian;
	public GUITexture  guiChinese;
	public GUITexture  guiJapanese;
	public GUITexture  guiKorean;
	
	
	/// <summary>
	/// Starts true so touches in the first moments of the screen are ignored until the invoked
	/// unlockTouch runs.
	/// </summary>
	private bool freezeInput = true;
	void Start () 
	{	
		buttonEnglishFingerId = -1;
		buttonFrenchFingerId = -1;
		buttonGermanFingerId = -1;
		buttonSpanishFingerId = -1;
		buttonItalianFingerId = -1;
		buttonPortugueseFingerId = -1;
		buttonRussianFingerId = -1;
		buttonChineseFingerId = -1;
		buttonJapaneseFingerId = -1;
		buttonKoreanFingerId = -1;
		
		// Invoke calls unlockTouch by name after 1.5 seconds of scaled game time. Renaming that
		// method breaks the call without a compile error.
		Invoke("unlockTouch",1.5f);
	}
	
	// Update is called once per frame
	void Update () 
	{
		// While frozen nothing is read, including releases. A button pressed before setTouchLock
		// keeps its owner id until that finger id ends a touch after unlocking.
		switch(freezeInput)
		{
			case false:
			inputCheck();
			break;
			
			case true:
			
			break;
		}
		
	}
	void inputCheck()
	{
	
		// Only touch 0 is examined; any other finger is ignored.
		if(Input.touches.Length >0)
		{
						
			currentFingerId = Input.GetTouch(0).fingerId;
			tempTouchPos =  Input.GetTouch(0).position;
			currentTouchPhase = Input.GetTouch(0).phase;
			
			switch (currentTouchPhase) 
			{
					
					// Brain calls happen immediately here. The ifs are independent, so overlapping
					// textures each receive a down call.
					case TouchPhase.Began:
					
						if(guiEnglish.HitTest(tempTouchPos))
						{	buttonEnglishFingerId = currentFingerId;
	
							languageScreenBrain.englishTouchDown();
						}			
						
						if(guiFrench.HitTest(tempTouchPos))
						{	buttonFrenchFingerId = currentFingerId;
	
							languageScreenBrain.frenchTouchDown();
						}	
						
						if(guiGerman.HitTest(tempTouchPos))
						{	buttonGermanFingerId = currentFingerId;
	
							languageScreenBrain.germanTouchDown();
						}	
						
						if(guiSpanish.HitTest(tempTouchPos))
						{	buttonSpanishFingerId = currentFingerId;
	
							languageScreenBrain.spanishTouchDown();
						}	
						
						if(guiItalian.HitTest(tempTouchPos))
						{	buttonItalianFingerId = currentFingerId;
	
							languageScreenBrain.italianTouchDown();
						}	
						
						if(guiPortuguese.HitTest(tempTouchPos))
						{	buttonPortugueseFingerId = currentFingerId;
	
							languageScreenBrain.portugueseTouchDown();
						}	
						
						if(guiRussian.HitTest(tempTouchPos))
						{	buttonRussianFingerId = currentFingerId;
	
							languageScreenBrain.russianTouchDown();
						}	
						
						if(guiChinese.HitTest(tempTouchPos))
						{	buttonChineseFingerId = currentFingerId;
	
							languageScreenBrain.chineseTouchDown();
						}	
						
						if(guiJapanese.HitTest(tempTouchPos))
						{	buttonJapaneseFingerId = currentFingerId;
	
							languageScreenBrain.japaneseTouchDown();
						}	
						
						if(guiKorean.HitTest(tempTouchPos))
						{	buttonKoreanFingerId = currentFingerId;
	
							languageScreenBrain.koreanTouchDown();
						}	
					break;
					
				// Independent ifs release every button this finger pressed. Each one gets an up
				// call, plus an up-hit call if the finger ends over it.
				case TouchPhase.Canceled:
				case TouchPhase.Ended:
				
						if(currentFingerId == buttonEnglishFingerId)	
						{
							
							buttonEnglishFingerId= -1;
							languageScreenBrain.englishTouchUp();
							
							if(guiEnglish.HitTest(tempTouchPos))
							{
								languageScreenBrain.englishTouchUpHit();
							}
						}
						if(currentFingerId == buttonFrenchFingerId)	
						{
							
							buttonFrenchFingerId= -1;
							languageScreenBrain.frenchTouchUp();
							
							if(guiFrench.HitTest(tempTouchPos))
							{
								languageScreenBrain.frenchTouchUpHit();

							}
						}
						if(currentFingerId == buttonGermanFingerId)	
						{
							
							buttonGermanFingerId= -1;
							languageScreenBrain.germanTouchUp();
							
							if(guiGerman.HitTest(tempTouchPos))
							{
								languageScreenBrain.germanTouchUpHit();

							}
						}
						if(currentFingerId == buttonSpanishFingerId)	
						{
							
							buttonSpanishFingerId= -1;
							languageScreenBrain.spanishTouchUp();
							
							if(guiSpanish.HitTest(tempTouchPos))
							{
								languageScreenBrain.spanishTouchUpHit();

							}
						}
						if(currentFingerId == buttonItalianFingerId)	
						{
							
							buttonItalianFingerId= -1;
							languageScreenBrain.italianTouchUp();
							
							if(guiItalian.HitTest(tempTouchPos))
							{
								languageScreenBrain.italianTouchUpHit();

							}
						}
						if(currentFingerId == buttonPortugueseFingerId)	
						{
							
							buttonPortugueseFingerId= -1;
							languageScreenBrain.portugueseTouchUp();
							
							if(guiPortuguese.HitTest(tempTouchPos))
							{
								languageScreenBrain.portugueseTouchUpHit();

							}
						}
						if(currentFingerId == buttonRussianFingerId)	
						{
							
							buttonRussianFingerId= -1;
							languageScreenBrain.russianTouchUp();
							
							if(guiRussian.HitTest(tempTouchPos))
							{
								languageScreenBrain.russianTouchUpHit();

							}
						}
						if(currentFingerId == buttonChineseFingerId)	
						{
							
							buttonChineseFingerId= -1;
							languageScreenBrain.chineseTouchUp();
							
							if(guiChinese.HitTest(tempTouchPos))
							{
								languageScreenBrain.chineseTouchUpHit();

							}
						}
						if(currentFingerId == buttonJapaneseFingerId)	
						{
							
							buttonJapaneseFingerId= -1;
							languageScreenBrain.japaneseTouchUp();
							
							if(guiJapanese.HitTest(tempTouchPos))
							{
								languageScreenBrain.japaneseTouchUpHit();

							}
						}
						if(currentFingerId == buttonKoreanFingerId)	
						{
							
							buttonKoreanFingerId= -1;
							languageScreenBrain.koreanTouchUp();
							
							if(guiKorean.HitTest(tempTouchPos))
							{
								languageScreenBrain.koreanTouchUpHit();

							}
						}
				
				
				
		
			
				break;
			}
		}
	
	}
	
	/// <summary>
	/// Public switches for other scripts; unlockTouch is also the Invoke target from Start.
	/// </summary>
	public void setTouchLock()
	{
		freezeInput = true;
	}
	
	public void unlockTouch()
	{
		freezeInput = false;
	}
}
