/*
 * Runs the title menu scene: it reads saved progress and settings from PlayerPrefs, localizes
 * every label, and chooses touch or joystick input before showing the first or second menu page.
 * Input scripts call the public buttonXTouchDown, TouchUp and TouchUpHit methods; Down and Up only
 * change a button's scale and colour, while Hit acts. Most Hit methods that leave the scene share
 * one sequence: hand input off, play a particle and ping at the button, save the page to reopen
 * on, fade the music and screen, then load a scene after a delay. A coroutine polls for joysticks
 * every second and swaps the input scripts when one is plugged in or removed.
 */
using UnityEngine;
using System.Collections;

public class BRAIN_mainMenu : MonoBehaviour {
	
	public CONTROL_music musicCONTROL;
	public CONTROL_fadeToBlack fadeToBlackCONTROL;
	
	public AudioSource audioNode;
	public AudioClip firePuffSound; 
	public AudioClip pingSound; 
	// particle setup
	public Transform menuPtcTRANS;
	public ParticleSystem menuPtc1;
	public ParticleSystem menuPtc2;
	
	public Transform splashPtcTRANS;
	public ParticleSystem splashPtc1;
	public ParticleSystem splashPtc2;
	/// <summary>
	/// Scratch copy of the splash transform's position, so that only its x can be replaced before
	/// it is written back.
	/// </summary>
	private Vector3 tempSplashPtcVector;
	
	public ParticleSystem largeSplash1;
	public ParticleSystem largeSplash2;
	
	public Transform resetPtcTRANS;
	public ParticleSystem resetPtc1;
	
	public Transform tutorialPtcTRANS;
	public ParticleSystem tutorialPtc;
	
	// touch functions
	public touchFunctions_GUITEXTURE touchFuncsPlay;
	public touchFunctions_GUITEXTURE touchFuncsTutorial;
	public touchFunctions_GUITEXTURE touchFuncsCostumes;
	public touchFunctions_GUITEXTURE touchFuncsOptions;
	public touchFunctions_GUITEXTURE touchFuncsLanguage;
	public touchFunctions_GUITEXTURE touchFuncsMusic;
	public touchFunctions_GUITEXTURE touchFuncsReset;
	public touchFunctions_GUITEXTURE touchFuncsCredits;
	public touchFunctions_GUITEXTURE touchFuncsBack;
	// guiText setup
	public touchFunctions_GUITEXT playGuiText;
	public touchFunctions_GUITEXT tutorialGuiText;
	public touchFunctions_GUITEXT costumesGuiText;
	public touchFunctions_GUITEXT optionsGuiText;
	public touchFunctions_GUITEXT languageGuiText;
	public touchFunctions_GUITEXT musicGuiText;
	public touchFunctions_GUITEXT resetGuiText;
	public touchFunctions_GUITEXT creditsGuiText;
	public touchFunctions_GUITEXT backGuiText;
	public touchFunctions_GUITEXT touchFuncsResetTextBody;
	public touchFunctions_GUITEXT touchFuncsResetTextYes;
	public touchFunctions_GUITEXT touchFuncsResetTextNo;
	public touchFunctions_GUITEXTURE touchFuncsReserPaper;
		
	// page control setup
	public CONTROL_mainMenuPage mainMenuPageCONTROL1;
	public CONTROL_mainMenuPage mainMenuPageCONTROL2;
	public CONTROL_mainMenuPage MenuResetPage;

	// touch input
	private Ray ray;
	private Vector2 tempScreenPos;
	Vector3 tempPtcPos;
	
	// level handler
	string checkPoint;

	// loading type
    int inputTypeIndex;
    /// <summary>
    /// Set true once prefs have been saved or wiped, so loadNewLevel writes PlayerPrefs at most
    /// once and never saves over a DeleteAll.
    /// </summary>
    bool dontSavePrefs;

    // menu load configuration
    int menuConfig;
	
	// input type switch
	public input_touch_mainMenu inputTouchMainMenu;
	public input_mfi_mainMenu inputMfiMainMenu;
	public input_keyboard_mainMenu inputKeyboardMenu;
	/// <summary>
	/// Normalised to 0 or 1 in initialInputSetup so that the switch there only needs those two
	/// cases.
	/// </summary>
	int connectedJoystickLen;
	/// <summary>
	/// The input mode the menu last switched to; mfiConnectionCheck compares it with
	/// joystickDetected so it only acts when the state changes.
	/// </summary>
	bool joystickConnected;
	public pickwalk_mainMenu pickwalkControl;
	int touchIndex;
    
	// language switches
	int languageIndex;

	// tutorial particle check
	bool useTutPTC;

	// font switching
	public Font russianFont;

	// demo text
	public touchFunctions_GUITEXTURE buyFullGui;
	public touchFunctions_GUITEXT buyFullText;

	// mfiCheck switch
	public bool joystickDetected = false;

	// logo
	public touchFunctions_GUITEXTURE logoGuiFuncs;

	/// <summary>
	/// Reused by rayCastPtcPos for every raycast instead of being allocated per call.
	/// </summary>
	RaycastHit rayHitInfo = new RaycastHit();

	// Use this for initialization
	void Start () {
		
		// if this is a new game...
		if ( !PlayerPrefs.HasKey("doorKey") )
		{
			// A missing doorKey marks a first run, so it is seeded with 1; an existing value is
			// never overwritten here.
			PlayerPrefs.SetInt("doorKey", 1);
		}
		
		// setup check point
		if (PlayerPrefs.HasKey("savedCheckPoint"))
		{
			checkPoint = PlayerPrefs.GetString("savedCheckPoint");
		}
		else
		{
			// With no saved checkpoint the game starts at this cutscene; the value is written back
			// on the next line, so the key always exists after the menu has loaded.
			checkPoint = "cutSceneA1";
		}
		
		PlayerPrefs.SetString("savedCheckPoint", checkPoint);
		
		// is the tutorial complete?
		if ( !PlayerPrefs.HasKey("tutorialComplete") ) { useTutPTC = true; } else { useTutPTC = false; }

		// language setup
		languageIndex = PlayerPrefs.GetInt("selectedLanguage");
		// An unset selectedLanguage reads as 0, which setupLanguage treats as English.
		setupLanguage();
		
		// input setup
		initialInputSetup();

		// menu config setup
		getMenuConfig();
		// Input setup has to run before this call because setConfigMenu branches on
		// joystickConnected. getMenuConfig must run before tutorialParticlesCheck below, which
		// reads menuConfig.
		setConfigMenu();

		// menu setup
		StartCoroutine( mfiConnectionCheck() );

		// particle check
		tutorialParticlesCheck();

		// fade setup
		fadeToBlackCONTROL.fadeToWhite();



	}

	/// <summary>
	/// Runs the tutorial hint particles only when no tutorialComplete key exists and page 1 is
	/// showing (menuConfig 0). Any other case stops them or leaves them as they are.
	/// </summary>
	void tutorialParticlesCheck()
	{
		switch (useTutPTC)
		{
		case false:
			tutorialPtc.Stop();
			break;
		case true:
			// On pages 1 and 2 (menuConfig 1 or 2) the particles are left alone, so coming back
			// from another page depends on buttonOptionsTouchUpHit having stopped them.
			if ( menuConfig == 0 )
			{
				tutorialPtc.Play();
			}
			break;
		}
	}
	
	/// <summary>
	/// Decides the starting input mode from the first joystick name only. For example, names {""}
	/// give 0 and no joystick, while names {"pad", ""} give 1.
	/// </summary>
	void initialInputSetup()
	{
		connectedJoystickLen = Input.GetJoystickNames().Length;
		
		if (connectedJoystickLen > 0)
		{
			// Platforms can report an entry with an empty name for a disconnected pad, so an empty
			// first name counts as no joystick.
			if (Input.GetJoystickNames()[0] == string.Empty)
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
			inputTouchMainMenu.enabled = true;
			
			break;
		case 1:
			joystickConnected = true;
			inputMfiMainMenu.enabled = true;
			
			// With a joystick there is no touch press to show a highlight, so these two buttons
			// are drawn in their pressed state from the start.
			buttonPlayTouchDown();
			buttonLanguageTouchDown();
			
			break;
		}
	}
	
	/// <summary>
	/// Loops for the scene's lifetime, once per second, and reacts only to changes. On connect it
	/// enables joystick input, highlights two buttons and moves the pickwalk selection to the
	/// current page. On disconnect it enables touch input, clears every button highlight and tells
	/// the touch input which page is showing.
	/// </summary>
	IEnumerator mfiConnectionCheck()
	{
		for (;;)
		{

			connectedJoystickLen = Input.GetJoystickNames().Length;

            if ( connectedJoystickLen > 0 )
            {
                // Uses the same empty-first-name test as initialInputSetup, so both agree on what
                // counts as a connection.
                if ( Input.GetJoystickNames()[0] == string.Empty ) { joystickDetected = false; } else { joystickDetected = true; }
            }
            else
            {
                joystickDetected = false;
            }

            if (joystickDetected)
			{
				// The joystickConnected guard keeps the swap from repeating every second while a
				// pad stays connected.
				if (joystickConnected == false)
				{
					joystickConnected = true;
					
					inputTouchMainMenu.enabled = false;
					inputMfiMainMenu.enabled = true;
					
					buttonPlayTouchDown();
					buttonLanguageTouchDown();
					
					setPickwalkValues();
				}
			}
			else
			{	
				if (joystickConnected)
				{
					joystickConnected = false;
					
					inputMfiMainMenu.enabled = false;
					inputTouchMainMenu.enabled = true;
					
					// Every button is reset to its default look, because joystick selection may
					// have left any one of them highlighted.
					buttonPlayTouchUp();
					buttonTutorialTouchUp();
					buttonCostumesTouchUp();
					buttonOptionsTouchUp();
					buttonLanguageTouchUp();
					buttonMusicTouchUp();
					buttonResetTouchUp();
					buttonCreditsTouchUp();
					buttonBackTouchUp();
					
					setTouchIndex();
				}
			}
			
			// Polling once a second means a plug or unplug can take up to a second to show.
			yield return new WaitForSeconds (1f);
		}
	}
	
	/// <summary>
	/// Maps the page to a pickwalk start: page 1 gives (0, 0), page 2 gives (4, 1) and the reset
	/// popup gives (9, 2). Any other menuConfig matches no case and leaves the selection unchanged.
	/// </summary>
	void setPickwalkValues()
	{
		switch (menuConfig)
		{
		case 0:
			pickwalkControl.setNewActiveButton(0, 0);
			break;
		case 1:
			pickwalkControl.setNewActiveButton(4, 1);
			break;
		case 2:
			pickwalkControl.setNewActiveButton(9, 2);
			break;
		}
	}
	
	/// <summary>
	/// Keeps the touch input's page index in step with menuConfig after switching back from a
	/// joystick.
	/// </summary>
	void setTouchIndex()
	{
		inputTouchMainMenu.setpageIndex(menuConfig);
	}
		
	// ===========================================================
	// play button functions
	public void buttonPlayTouchDown()
	{
		// Press feedback only; the action itself waits for buttonPlayTouchUpHit.
		touchFuncsPlay.onTouchDownScale();
		playGuiText.guiTextSelectCol();
	}
	public void buttonPlayTouchUp()
	{
		touchFuncsPlay.onTouchUpScale();
		playGuiText.guiTextDefaultCol();
	}
	/// <summary>
	/// Saves 0 so the next visit to the menu opens on page 1. loadNewLevel waits 1.5 s, which gives
	/// the music and screen fades time to run before the scene changes.
	/// </summary>
	public void buttonPlayTouchUpHit()
    {
		
		// Called before leaving the scene so that joystick input stops driving the menu during the
		// fade. It does nothing under touch input.
		disableMFI();
		// save settings
		setMenuConfigData(0);
		// particle
		menuButtonPressPTC(touchFuncsPlay.getGuiCenter());
		// fadeout music
		fadeoutMusic();
		//fadeout display
		fadeToBlackCONTROL.fadeToBlack();
		// level loader 
		StartCoroutine(loadNewLevel("loadingScreen"));
	}
	
	// ===========================================================
	// tutorial button functions
	public void buttonTutorialTouchDown()
	{
		touchFuncsTutorial.onTouchDownScale();
		tutorialGuiText.guiTextSelectCol();
	}
	public void buttonTutorialTouchUp()
	{
		touchFuncsTutorial.onTouchUpScale();
		tutorialGuiText.guiTextDefaultCol();
	}
	/// <summary>
	/// Starts the tutorial scene and writes tutorialComplete as 0.
	/// </summary>
	public void buttonTutorialTouchUpHit()
	{
		disableMFI();
		// particle
		menuButtonPressPTC(touchFuncsTutorial.getGuiCenter());
		// Start only checks whether this key exists and ignores its value, so after this write the
		// tutorial particles stay off on later menu loads.
		PlayerPrefs.SetInt("tutorialComplete", 0);
		// save settings
		setMenuConfigData(0);
		// fadeout music
		fadeoutMusic();
		//fadeout display
		fadeToBlackCONTROL.fadeToBlack();
		// level loader
		StartCoroutine(loadNewLevel("tutorialLevel"));
	}
	
	// ===========================================================
	// costumes button functions
	public void buttonCostumesTouchDown()
	{
		touchFuncsCostumes.onTouchDownScale();
		costumesGuiText.guiTextSelectCol();
	}
	public void buttonCostumesTouchUp()
	{
		touchFuncsCostumes.onTouchUpScale();
		costumesGuiText.guiTextDefaultCol();
	}
	public void buttonCostumesTouchUpHit()
	{
		disableMFI();
		// particle
		menuButtonPressPTC(touchFuncsCostumes.getGuiCenter());
		// save settings
		setMenuConfigData(0);
		// fadeout music
		fadeoutMusic();
		//fadeout display
		fadeToBlackCONTROL.fadeToBlack();
		// level loader
		StartCoroutine(loadNewLevel("costumeLevel"));
	}
	
	// ===========================================================
	// options button functions
	public void buttonOptionsTouchDown()
	{
		touchFuncsOptions.onTouchDownScale();
		optionsGuiText.guiTextSelectCol();
	}
	public void buttonOptionsTouchUp()
	{
		touchFuncsOptions.onTouchUpScale();
		optionsGuiText.guiTextDefaultCol();
	}
	/// <summary>
	/// Stays in this scene: page 1 slides out now, a small splash follows 1 s later at the x of the
	/// button particle, and page 2 enters after 2 s. menuConfig is set to 1 straight away so that
	/// joystick and touch handling treat page 2 as current.
	/// </summary>
	public void buttonOptionsTouchUpHit()
	{
		// save config
		menuConfig = 1;
		// stop 
		tutorialPtc.Stop();
		// particle
		menuButtonPressPTC(touchFuncsOptions.getGuiCenter());
		// small splash
		menuSplashSmall();
		// menuButtonPressPTC must run before menuSplashSmall, because the splash reuses the
		// tempPtcPos that it stores.
		Invoke("menuPage2EnterTimer", 2f);
		// next page in
		// this page off
		mainMenuPageCONTROL1.menuExit();

		// fade off logo
		logoGuiFuncs.fadeOff();

	}
	
	// ===========================================================
	// language button functions
	public void buttonLanguageTouchDown()
	{
		touchFuncsLanguage.onTouchDownScale();
		languageGuiText.guiTextSelectCol();
	}
	public void buttonLanguageTouchUp()
	{
		touchFuncsLanguage.onTouchUpScale();
		languageGuiText.guiTextDefaultCol();
	}
	public void buttonLanguageTouchUpHit()
	{
		disableMFI();
		// particle
		menuButtonPressPTC(touchFuncsLanguage.getGuiCenter());
		// save settings
		setMenuConfigData(1);
		// fadeout music
		fadeoutMusic();
		//fadeout display
		fadeToBlackCONTROL.fadeToBlack();
		// level loader
		StartCoroutine(loadNewLevel("languageScreen"));
	}
	
	// ===========================================================
	// music button functions
	public void buttonMusicTouchDown()
	{
		touchFuncsMusic.onTouchDownScale();
		musicGuiText.guiTextSelectCol();
	}
	public void buttonMusicTouchUp()
	{
		touchFuncsMusic.onTouchUpScale();
		musicGuiText.guiTextDefaultCol();
	}
	/// <summary>
	/// The only page button that neither changes page nor leaves the scene; it just moves the music
	/// control on to its next track index.
	/// </summary>
	public void buttonMusicTouchUpHit()
	{
		// particle
		menuButtonPressPTC(touchFuncsMusic.getGuiCenter());
		musicCONTROL.musicIndexChange();
	}
	
	// ===========================================================
	// reset button functions
	public void buttonResetTouchDown()
	{
		touchFuncsReset.onTouchDownScale();
		resetGuiText.guiTextSelectCol();
	}
	public void buttonResetTouchUp()
	{
		touchFuncsReset.onTouchUpScale();
		resetGuiText.guiTextDefaultCol();
	}
	/// <summary>
	/// Opens the confirmation popup over page 2 by moving the reset page to local position (0.5,
	/// 0.5, 0) and fading in its body, yes and no text and paper. menuConfig 2 marks the popup as
	/// current for the pickwalk mapping.
	/// </summary>
	public void buttonResetTouchUpHit()
	{
		
		// config reset
		menuConfig = 2;
		// particle
		menuButtonPressPTC(touchFuncsReset.getGuiCenter());
		// move page in
		MenuResetPage.setLocalPosition(new Vector3(0.5f, 0.5f, 0));
		
		// The four fades are started together so that the popup text and its background appear at
		// the same time.
		touchFuncsResetTextBody.fadeOn();
		touchFuncsResetTextNo.fadeOn();
		touchFuncsResetTextYes.fadeOn();
		touchFuncsReserPaper.fadeOn();

	}
	
	// ===========================================================
	// reset reply yes button functions
	public void buttonResetYesTouchDown()
	{
		touchFuncsResetTextYes.guiTextLargeScale();
		touchFuncsResetTextYes.guiTextSelectCol();
	}
	public void buttonResetYesTouchUp()
	{
		touchFuncsResetTextYes.guiTextDefaultScale();
		touchFuncsResetTextYes.guiTextDefaultCol();
	}
	/// <summary>
	/// Wipes every PlayerPrefs key, including language, checkpoint and startMenuConfig, then loads
	/// the language screen. The next menu load therefore behaves as a first run on page 1.
	/// </summary>
	public void buttonResetYesTouchUpHit()
	{
		// rayCastPtcPos reads the tempScreenPos field instead of taking an argument, so that field
		// has to be set first.
		disableMFI();
		
		// particle
		tempScreenPos = touchFuncsResetTextYes.getGuiCenter();
		resetPtcTRANS.position = rayCastPtcPos();
		resetPtc1.Play();
		playPingSound();

		// reset data
		PlayerPrefs.DeleteAll();
		// Set after DeleteAll so that loadNewLevel skips its PlayerPrefs.Save.
		dontSavePrefs = true;

		// fadeout music
		fadeoutMusic();
		//fadeout display
		fadeToBlackCONTROL.fadeToBlack();
		// level loader
		StartCoroutine(loadNewLevel("languageScreen"));
	}
	
	// ===========================================================
	// reset reply no button functions
	public void buttonResetNoTouchDown()
	{
		touchFuncsResetTextNo.guiTextLargeScale();
		touchFuncsResetTextNo.guiTextSelectCol();
	}
	public void buttonResetNoTouchUp()
	{
		touchFuncsResetTextNo.guiTextDefaultScale();
		touchFuncsResetTextNo.guiTextDefaultCol();
	}
	/// <summary>
	/// Closes the popup and returns to page 2 (menuConfig 1). A large splash plays 1 s later.
	/// </summary>
	public void buttonResetNoTouchUpHit()
	{
		
		// reset menu config
		menuConfig = 1;
		
		// particle
		tempScreenPos = touchFuncsResetTextNo.getGuiCenter();
		// tempScreenPos is set on the line above so the raycast starts from the No text's centre.
		resetPtcTRANS.position = rayCastPtcPos();
		resetPtc1.Play();
		playPingSound();		
		// close menu
		MenuResetPage.menuExit();
		// big bang
		StartCoroutine(enableBigSplash());
		
	}
	
	// ===========================================================
	// credits button functions
	public void buttonCreditsTouchDown()
	{
		touchFuncsCredits.onTouchDownScale();
		creditsGuiText.guiTextSelectCol();
	}
	public void buttonCreditsTouchUp()
	{
		touchFuncsCredits.onTouchUpScale();
		creditsGuiText.guiTextDefaultCol();
	}
	public void buttonCreditsTouchUpHit()
	{
		disableMFI();
		
		// particle
		menuButtonPressPTC(touchFuncsCredits.getGuiCenter());
		//save settings
		setMenuConfigData(1);
		// fadeout music
		fadeoutMusic();
		//fadeout display
		fadeToBlackCONTROL.fadeToBlack();
		// level loader
		StartCoroutine(loadNewLevel("creditLevel"));
	}
	
	// ===========================================================
	// back button functions
	public void buttonBackTouchDown()
	{
		touchFuncsBack.onTouchDownScale();
		backGuiText.guiTextSelectCol();
	}
	public void buttonBackTouchUp()
	{
		touchFuncsBack.onTouchUpScale();
		backGuiText.guiTextDefaultCol();
	}
	/// <summary>
	/// Reverses the options transition: page 2 exits now, a small splash follows after 1 s, page 1
	/// enters at 2 s and the logo fades back at 2.76 s.
	/// </summary>
	public void buttonBackTouchUpHit()
	{
		// reset menu config
		menuConfig = 0;
		// menuConfig has to be 0 before this check, or the tutorial particles would not restart on
		// page 1.
		tutorialParticlesCheck();
		// particle
		menuButtonPressPTC(touchFuncsBack.getGuiCenter());
		// small splash
		menuSplashSmall();
		// The 2 s delay matches the one in buttonOptionsTouchUpHit, so the splash, at 1 s, plays
		// while no page is on screen.
		Invoke("menuPage1EnterTimer", 2f);
		// next page in
		// this page off
		mainMenuPageCONTROL2.menuExit();
		
		// The logo fades back after page 1 has started to enter; buttonOptionsTouchUpHit faded it
		// off.
		Invoke("logoFadeBackOn", 2.76f);
	}
	
	/// <summary>
	/// Invoked by name from buttonBackTouchUpHit, so renaming it would break that call without any
	/// compile error.
	/// </summary>
	void logoFadeBackOn()
	{
		logoGuiFuncs.fadeOn();
	}
	
	// ===========================================================
	// buy full game functions
	public void buttonBuyFullTouchDown()
	{
		buyFullGui.onTouchDownScale();
		buyFullText.guiTextSelectCol();
	}
	
	public void buttonBuyFullTouchUp()
	{
		buyFullGui.onTouchUpScale();
		buyFullText.guiTextDefaultCol();
	}
	
	public void buttonBuyFullTouchUpHit()
	{
		// Hands a store link to the platform to open. Nothing in this class changes and the scene
		// stays loaded.
		Application.OpenURL("amzn://apps/android?p=com.GalteRio.DodoMasterAM");
	}
	
	void fadeoutMusic()
	{
		musicCONTROL.musicFadeout();
	}
	
	/// <summary>
	/// Invoked by name after a delay; the method name and the Invoke string have to match.
	/// </summary>
	void menuPage1EnterTimer()
	{
		mainMenuPageCONTROL1.menuEnter();
	}
	
	void menuPage2EnterTimer()
	{
		mainMenuPageCONTROL2.menuEnter();
	}
	
	/// <summary>
	/// Finds a world point for the button's screen centre, moves both menu particle systems there,
	/// plays them and plays the ping sound. The point is stored in tempPtcPos so that
	/// menuSplashSmall can reuse it.
	/// </summary>
	void menuButtonPressPTC( Vector2 screenPos )
	{
		
		// Stored in a field because rayCastPtcPos reads its input from tempScreenPos.
		tempScreenPos = screenPos;
		
		// When the ray hits nothing, this returns the origin and the particles play at (0, 0, 0).
		tempPtcPos = rayCastPtcPos();
		
		menuPtcTRANS.position = tempPtcPos;
		menuPtc1.Play();
		menuPtc2.Play();
		playPingSound();
	}
	
	void menuSplashSmall()
	{
		// Takes x from the last button press, so a press at world x 2.3 puts the splash at x 2.3
		// while it keeps its own y and z.
		StartCoroutine(enableSplashPTC(tempPtcPos.x));
	}
	
	/// <summary>
	/// Waits 1 s, moves the splash transform along x only, then plays both splash systems and the
	/// fire puff sound.
	/// </summary>
	IEnumerator enableSplashPTC(float posX)
	{
		// The delay lets the leaving page clear before the splash appears.
		yield return new WaitForSeconds(1);
		
		// A transform position cannot be changed one field at a time, so it is copied out, edited
		// and assigned back.
		tempSplashPtcVector = splashPtcTRANS.position;
		tempSplashPtcVector.x = posX;
		splashPtcTRANS.position = tempSplashPtcVector;
		
		splashPtc1.Play();
		splashPtc2.Play();
		playFirePuffSound();
	}
	
	/// <summary>
	/// Used only when the reset popup closes. After 1 s it plays both large splashes where they
	/// stand, with no repositioning.
	/// </summary>
	IEnumerator enableBigSplash()
	{
		yield return new WaitForSeconds(1);
		
		largeSplash1.Play();
		largeSplash2.Play();
		
		playFirePuffSound();
	}
	
	/// <summary>
	/// Casts from Camera.main through tempScreenPos and returns the first hit point, or (0, 0, 0)
	/// on a miss. Every caller has to set tempScreenPos first.
	/// </summary>
	Vector3 rayCastPtcPos()
	{
		ray = Camera.main.ScreenPointToRay( tempScreenPos );
		
		// Needs a collider in the scene behind the menu; without one, every particle lands at the
		// origin.
		if (Physics.Raycast(ray, out rayHitInfo))
		{
			return rayHitInfo.point;
		}
		
		else { return new Vector3(0f, 0f, 0f); }
	}
	
	/// <summary>
	/// Ping and fire puff share one AudioSource, so each call replaces whatever clip is playing.
	/// After Options, for example, the ping is cut off when the puff starts 1 s later.
	/// </summary>
	void playPingSound()
	{
		audioNode.clip = pingSound;
		audioNode.volume = 0.4f;
		audioNode.Play();
	}
	
	/// <summary>
	/// Played at 0.1 volume against the ping's 0.4, and it takes over the shared source.
	/// </summary>
	void playFirePuffSound()
	{
		audioNode.clip = firePuffSound;
		audioNode.volume = 0.1f;
		audioNode.Play();
	}
	
	/// <summary>
	/// Shared by every button that leaves the scene. It waits for the fades, saves prefs once
	/// unless they were wiped, then loads the named scene.
	/// </summary>
	IEnumerator loadNewLevel(string levelName)
	{
		// 1.5 s gives fadeToBlack and the music fadeout time to finish before the scene is
		// replaced.
		yield return new WaitForSeconds(1.5f);
        // some popups don't save prefs themselves, so save them here
        if (dontSavePrefs==false)
        {
            // Button handlers only change PlayerPrefs in memory, such as startMenuConfig or
            // tutorialComplete; this call writes them out before the scene changes.
            PlayerPrefs.Save();
            // Two quick presses can start this coroutine twice; the flag keeps the save to one.
            dontSavePrefs = true;
        }
        

        // The first coroutine to finish its wait loads its scene, so the first button hit wins.
        Application.LoadLevel(levelName);
    }
	
	/// <summary>
	/// Sets in memory which page to open on the next menu load: 0 for page 1 and 1 for page 2.
	/// loadNewLevel writes it out.
	/// </summary>
	void setMenuConfigData(int configIndex)
	{
		PlayerPrefs.SetInt("startMenuConfig", configIndex);
	}
	
	/// <summary>
	/// Values are read as saved. Anything other than 0, 1 or 2 matches no case in setConfigMenu and
	/// leaves the pages unplaced.
	/// </summary>
	void getMenuConfig()
	{
	
		// check if this is a new game...
		if ( !PlayerPrefs.HasKey("startMenuConfig") )
		{
			// A first run with no saved page opens on page 1.
			menuConfig = 0;
		}
        else
        {
			menuConfig = PlayerPrefs.GetInt("startMenuConfig");
        }
	}
	
	/// <summary>
	/// Places both pages and sets the input's starting point. Config 0 puts page 1 in front;
	/// configs 1 and 2 put page 2 in front.
	/// </summary>
	void setConfigMenu()
	{
		switch (menuConfig)
		{
		case 0:
			mainMenuPageCONTROL1.setFirstPosition();
			mainMenuPageCONTROL2.setSecondPosition();
			
			// The touch and joystick branches are exclusive: touch input gets a page index and
			// joystick input gets a pickwalk start.
			if (joystickConnected == false )
			{
				inputTouchMainMenu.setpageIndex(0);
			}
			else if (joystickConnected == true)
			{
				pickwalkControl.setNewActiveButton(0, 0);
			}
			
			break;
		case 1:
		// A saved 2 cannot come from setMenuConfigData, but it shares page 2's layout and pickwalk
		// start here. The reset popup itself is not reopened.
		case 2:
			mainMenuPageCONTROL1.setSecondPosition();
			mainMenuPageCONTROL2.setFirstPosition();
			
			if (joystickConnected == false )
			{
				inputTouchMainMenu.setpageIndex(1);
			}
			else if (joystickConnected == true)
			{
				pickwalkControl.setNewActiveButton(4, 1);
			}			
			break;
		}
	}
	
	/// <summary>
	/// Sets every label's text for the saved language index 0 to 9. Any other value matches no case
	/// and leaves the labels unchanged. Some languages also rescale labels, and Russian also swaps
	/// their font.
	/// </summary>
	void setupLanguage()
	{
		// The case order has to match the indices the language screen saves under
		// selectedLanguage.
		switch (languageIndex)
		{
		case 0:
			playGuiText.languageEnglish();
			tutorialGuiText.languageEnglish();
			costumesGuiText.languageEnglish();
			optionsGuiText.languageEnglish();
			languageGuiText.languageEnglish();
			musicGuiText.languageEnglish();
			resetGuiText.languageEnglish();
			creditsGuiText.languageEnglish();
			backGuiText.languageEnglish();
			touchFuncsResetTextBody.languageEnglish();
			touchFuncsResetTextYes.languageEnglish();
			touchFuncsResetTextNo.languageEnglish();
			
			buyFullText.languageEnglish();
			
			break;
		case 1:
			playGuiText.languageFrench();
			tutorialGuiText.languageFrench();
			costumesGuiText.languageFrench();
			optionsGuiText.languageFrench();
			languageGuiText.languageFrench();
			musicGuiText.languageFrench();
			resetGuiText.languageFrench();
			creditsGuiText.languageFrench();
			backGuiText.languageFrench();
			touchFuncsResetTextBody.languageFrench();
			touchFuncsResetTextYes.languageFrench();
			touchFuncsResetTextNo.languageFrench();
			
			buyFullText.languageFrench();
			// The five languages from French to Russian all set the buy button to this scale;
			// English keeps its scene scale.
			buyFullGui.guiTextureLocalScale( new Vector3(0.574439f, 0.1591236f, 0.155531f) );
			
			break;
		case 2:
			playGuiText.languageGerman();
			tutorialGuiText.languageGerman();
			costumesGuiText.languageGerman();
			optionsGuiText.languageGerman();
			languageGuiText.languageGerman();
			musicGuiText.languageGerman();
			resetGuiText.languageGerman();
			creditsGuiText.languageGerman();
			backGuiText.languageGerman();
			touchFuncsResetTextBody.languageGerman();
			touchFuncsResetTextYes.languageGerman();
			touchFuncsResetTextNo.languageGerman();
			
			buyFullText.languageGerman();
			buyFullGui.guiTextureLocalScale( new Vector3(0.574439f, 0.1591236f, 0.155531f) );
			
			break;
		case 3:
			playGuiText.languageSpanish();
			tutorialGuiText.languageSpanish();
			costumesGuiText.languageSpanish();
			optionsGuiText.languageSpanish();
			languageGuiText.languageSpanish();
			musicGuiText.languageSpanish();
			resetGuiText.languageSpanish();
			creditsGuiText.languageSpanish();
			backGuiText.languageSpanish();
			touchFuncsResetTextBody.languageSpanish();
			touchFuncsResetTextYes.languageSpanish();
			touchFuncsResetTextNo.languageSpanish();
			
			
			buyFullText.languageSpanish();
			buyFullGui.guiTextureLocalScale( new Vector3(0.574439f, 0.1591236f, 0.155531f) );
			
			break;
		case 4:
			playGuiText.languageItalian();
			tutorialGuiText.languageItalian();
			costumesGuiText.languageItalian();
			optionsGuiText.languageItalian();
			languageGuiText.languageItalian();
			musicGuiText.languageItalian();
			resetGuiText.languageItalian();
			creditsGuiText.languageItalian();
			backGuiText.languageItalian();
			touchFuncsResetTextBody.languageItalian();
			touchFuncsResetTextYes.languageItalian();
			touchFuncsResetTextNo.languageItalian();
			
			
			buyFullText.languageItalian();
			buyFullGui.guiTextureLocalScale( new Vector3(0.574439f, 0.1591236f, 0.155531f) );
			
			break;
		case 5:
			playGuiText.languagePortuguese();
			tutorialGuiText.languagePortuguese();
			costumesGuiText.languagePortuguese();
			optionsGuiText.languagePortuguese();
			languageGuiText.languagePortuguese();
			musicGuiText.languagePortuguese();
			resetGuiText.languagePortuguese();
			creditsGuiText.languagePortuguese();
			backGuiText.languagePortuguese();
			touchFuncsResetTextBody.languagePortuguese();
			touchFuncsResetTextYes.languagePortuguese();
			touchFuncsResetTextNo.languagePortuguese();
			
			
			buyFullText.languagePortuguese();
			buyFullGui.guiTextureLocalScale( new Vector3(0.574439f, 0.1591236f, 0.155531f) );
			
			break;
		case 6:
			// In the Russian case the font is switched before the text and scale are set on each
			// label, and the same three steps repeat for every label.
			playGuiText.switchFont(russianFont);
			playGuiText.languageRussian();
			playGuiText.guiTextScaleLocal( new Vector3(0.1479444f, 0.1479444f, 0.1479444f) );
			
			tutorialGuiText.switchFont(russianFont);
			tutorialGuiText.languageRussian();
			tutorialGuiText.guiTextScaleLocal( new Vector3(0.1479444f, 0.1479444f, 0.1479444f) );
			
			costumesGuiText.switchFont(russianFont);
			costumesGuiText.languageRussian();
			costumesGuiText.guiTextScaleLocal( new Vector3(0.1479444f, 0.1479444f, 0.1479444f) );
			
			optionsGuiText.switchFont(russianFont);
			optionsGuiText.languageRussian();
			optionsGuiText.guiTextScaleLocal( new Vector3(0.1479444f, 0.1479444f, 0.1479444f) );
			
			languageGuiText.switchFont(russianFont);
			languageGuiText.languageRussian();
			languageGuiText.guiTextScaleLocal( new Vector3(0.1479444f, 0.1479444f, 0.1479444f) );
			
			musicGuiText.switchFont(russianFont);
			musicGuiText.languageRussian();
			musicGuiText.guiTextScaleLocal( new Vector3(0.1479444f, 0.1479444f, 0.1479444f) );
			
			resetGuiText.switchFont(russianFont);
			resetGuiText.languageRussian();
			resetGuiText.guiTextScaleLocal( new Vector3(0.1479444f, 0.1479444f, 0.1479444f) );
			
			creditsGuiText.switchFont(russianFont);
			creditsGuiText.languageRussian();
			creditsGuiText.guiTextScaleLocal( new Vector3(0.145f, 0.145f, 0.145f) );
			
			backGuiText.switchFont(russianFont);
			backGuiText.languageRussian();
			backGuiText.guiTextScaleLocal( new Vector3(0.1479444f, 0.1479444f, 0.1479444f) );
			
			// Changes the credits button's texture scale and then recaches it. Without the
			// recache, the press and release scaling would return the button to its old size.
			touchFuncsCredits.guiTextureLocalScale( new Vector3(0.5647619f, 0.1650925f, 0.1555305f) );
			touchFuncsCredits.recacheScaleValues();
			
			touchFuncsResetTextBody.switchFont(russianFont);
			touchFuncsResetTextBody.languageRussian();
			touchFuncsResetTextBody.guiTextScaleLocal( new Vector3(0.1479444f, 0.1479444f, 0.1479444f) );
			
			touchFuncsResetTextYes.switchFont(russianFont);
			touchFuncsResetTextYes.languageRussian();
			touchFuncsResetTextYes.guiTextScaleLocal( new Vector3(0.1479444f, 0.1479444f, 0.1479444f) );
			
			touchFuncsResetTextNo.switchFont(russianFont);
			touchFuncsResetTextNo.languageRussian();
			touchFuncsResetTextNo.guiTextScaleLocal( new Vector3(0.1479444f, 0.1479444f, 0.1479444f) );
			
			buyFullText.switchFont(russianFont);
			buyFullText.languageRussian();
			buyFullGui.guiTextureLocalScale( new Vector3(0.574439f, 0.1591236f, 0.155531f) );
			
			break;
		case 7:
			// The Chinese, Japanese and Korean cases keep the current font and only set text and
			// scale, with per-label sizes that differ from the Russian case.
			playGuiText.languageChinese();
			playGuiText.guiTextScaleLocal( new Vector3(0.1139172f, 0.1139172f, 0.1139172f) );
			
			tutorialGuiText.languageChinese();
			tutorialGuiText.guiTextScaleLocal( new Vector3(0.1139172f, 0.1139172f, 0.1139172f) );
			
			costumesGuiText.languageChinese();
			costumesGuiText.guiTextScaleLocal( new Vector3(0.1139172f, 0.1139172f, 0.1139172f) );
			
			optionsGuiText.languageChinese();
			optionsGuiText.guiTextScaleLocal( new Vector3(0.1139172f, 0.1139172f, 0.1139172f) );
			
			languageGuiText.languageChinese();
			languageGuiText.guiTextScaleLocal( new Vector3(0.1139172f, 0.1139172f, 0.1139172f) );
			
			musicGuiText.languageChinese();
			musicGuiText.guiTextScaleLocal( new Vector3(0.1139172f, 0.1139172f, 0.1139172f) );
			
			resetGuiText.languageChinese();
			resetGuiText.guiTextScaleLocal( new Vector3(0.1139172f, 0.1139172f, 0.1139172f) );
			
			creditsGuiText.languageChinese();
			creditsGuiText.guiTextScaleLocal( new Vector3(0.1139172f, 0.1139172f, 0.1139172f) );
			
			backGuiText.languageChinese();
			backGuiText.guiTextScaleLocal( new Vector3(0.1139172f, 0.1139172f, 0.1139172f) );
			
			touchFuncsResetTextBody.languageChinese();
			touchFuncsResetTextBody.guiTextScaleLocal( new Vector3(0.1605738f, 0.1605738f, 0.1605738f) );
			
			touchFuncsResetTextYes.languageChinese();
			touchFuncsResetTextYes.guiTextScaleLocal( new Vector3(0.1605738f, 0.1605738f, 0.1605738f) );
			
			touchFuncsResetTextNo.languageChinese();
			touchFuncsResetTextNo.guiTextScaleLocal( new Vector3(0.1605738f, 0.1605738f, 0.1605738f) );
			
			buyFullText.languageChinese();
			buyFullGui.guiTextureLocalScale( new Vector3(0.3871348f, 0.1591236f, 0.155531f) );
			
			break;
		case 8:
			playGuiText.languageJapanese();
			playGuiText.guiTextScaleLocal( new Vector3(0.08346169f, 0.08346169f, 0.08346169f) );
			
			tutorialGuiText.languageJapanese();
			tutorialGuiText.guiTextScaleLocal( new Vector3(0.08346169f, 0.08346169f, 0.08346169f) );
			
			costumesGuiText.languageJapanese();
			costumesGuiText.guiTextScaleLocal( new Vector3(0.08346169f, 0.08346169f, 0.08346169f) );
			
			optionsGuiText.languageJapanese();
			optionsGuiText.guiTextScaleLocal( new Vector3(0.08346169f, 0.08346169f, 0.08346169f) );
			
			languageGuiText.languageJapanese();
			languageGuiText.guiTextScaleLocal( new Vector3(0.1200416f, 0.1200416f, 0.1200416f) );
			
			musicGuiText.languageJapanese();
			musicGuiText.guiTextScaleLocal( new Vector3(0.1200416f, 0.1200416f, 0.1200416f) );
			
			resetGuiText.languageJapanese();
			resetGuiText.guiTextScaleLocal( new Vector3(0.08346169f, 0.08346169f, 0.08346169f) );
			
			creditsGuiText.languageJapanese();
			creditsGuiText.guiTextScaleLocal( new Vector3(0.08346169f, 0.08346169f, 0.08346169f) );
			
			backGuiText.languageJapanese();
			backGuiText.guiTextScaleLocal( new Vector3(0.1200416f, 0.1200416f, 0.1200416f) );
			
			touchFuncsResetTextBody.languageJapanese();
			touchFuncsResetTextBody.guiTextScaleLocal( new Vector3(0.1551612f, 0.1551612f, 0.1551612f) );
			
			touchFuncsResetTextYes.languageJapanese();
			touchFuncsResetTextYes.guiTextScaleLocal( new Vector3(0.1317066f, 0.1317066f, 0.1317066f) );
			
			touchFuncsResetTextNo.languageJapanese();
			touchFuncsResetTextNo.guiTextScaleLocal( new Vector3(0.1317066f, 0.1317066f, 0.1317066f) );
			
			buyFullText.languageJapanese();
			buyFullGui.guiTextureLocalScale( new Vector3(0.3871348f, 0.1591236f, 0.155531f) );
			
			break;
		case 9:
			playGuiText.languageKorean();
			playGuiText.guiTextScaleLocal( new Vector3(0.126294f, 0.126294f, 0.126294f) );
			
			tutorialGuiText.languageKorean();
			tutorialGuiText.guiTextScaleLocal( new Vector3(0.126294f, 0.126294f, 0.126294f) );
			
			costumesGuiText.languageKorean();
			costumesGuiText.guiTextScaleLocal( new Vector3(0.126294f, 0.126294f, 0.126294f) );
			
			optionsGuiText.languageKorean();
			optionsGuiText.guiTextScaleLocal( new Vector3(0.126294f, 0.126294f, 0.126294f) );
			
			languageGuiText.languageKorean();
			languageGuiText.guiTextScaleLocal( new Vector3(0.126294f, 0.126294f, 0.126294f) );
			
			musicGuiText.languageKorean();
			musicGuiText.guiTextScaleLocal( new Vector3(0.126294f, 0.126294f, 0.126294f) );
			
			resetGuiText.languageKorean();
			resetGuiText.guiTextScaleLocal( new Vector3(0.126294f, 0.126294f, 0.126294f) );
			
			creditsGuiText.languageKorean();
			creditsGuiText.guiTextScaleLocal( new Vector3(0.1086128f, 0.1086128f, 0.1086128f) );
			
			backGuiText.languageKorean();
			backGuiText.guiTextScaleLocal( new Vector3(0.126294f, 0.126294f, 0.126294f) );
			
			touchFuncsResetTextBody.languageKorean();
			touchFuncsResetTextBody.guiTextScaleLocal( new Vector3(0.1562181f, 0.1562181f, 0.1562181f) );
			
			touchFuncsResetTextYes.languageKorean();
			touchFuncsResetTextYes.guiTextScaleLocal( new Vector3(0.1486917f, 0.1486917f, 0.1486917f) );
			
			touchFuncsResetTextNo.languageKorean();
			touchFuncsResetTextNo.guiTextScaleLocal( new Vector3(0.1486917f, 0.1486917f, 0.1486917f) );
			
			buyFullText.languageKorean();
			buyFullGui.guiTextureLocalScale( new Vector3(0.3871348f, 0.1591236f, 0.155531f) );
			
			break;
		}
	}
	
	/// <summary>
	/// Runs only under joystick input and passes 2 to the joystick input script before the scene
	/// fades out. Under touch input it does nothing.
	/// </summary>
	void disableMFI(){
		if (joystickConnected == true){
			inputMfiMainMenu.setMfiMenuIndex(2);
		}
	}
}
