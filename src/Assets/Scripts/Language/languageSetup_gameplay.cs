/*
 * Applies the player's saved language choice to the pause-menu and options-screen UI that is wired
 * in through the Inspector. Start reads the saved language index and passes it to
 * gameplayLanguageSetup. That method switches on the index, from 0 to 9. For each text element it
 * calls the matching per-language method and, in most cases, sets a hand-tuned local position and
 * scale. The Russian case also swaps fonts, paper textures and paper placement. Door-room text is
 * only updated when inDoorRoom is true at call time, and the d-pad and joystick labels are handed
 * to a pickwalk_gameplay instance through mfiDpadJoystickSet.
 */
using UnityEngine;

public class languageSetup_gameplay : MonoBehaviour {

	// Do not mistake this with resume, which is the button on the side of the gremlin
	public touchFunctions_GUITEXT pausedBannerGuiTextFunctions;
	/// <summary>
	/// The four pause buttons (resume, restart, menu, doors) each get a position, scale and
	/// language call in every case that sets positions, and the same four calls appear in the same
	/// order in each case.
	/// </summary>
	public touchFunctions_GUITEXT resumeGuiTextFunctions;
	public touchFunctions_GUITEXT restartGuiTextFunctions;
	public touchFunctions_GUITEXT menuGuiTextFunctions;
	public touchFunctions_GUITEXT doorsGuiTextFunctions;
	public touchFunctions_GUITEXT optionsGuiTextFunctions;
	/// <summary>
	/// The touch and mfi option texts below get no position call in any case; they only get
	/// language calls, plus scales in some languages.
	/// </summary>
	public touchFunctions_GUITEXT touchOptionsInfoText;
	public touchFunctions_GUITEXT touchOptionsAcceptText;
	public touchFunctions_GUITEXT touchOptionsResetText;
	public touchFunctions_GUITEXT mfiOptionsAcceptText;
	/// <summary>
	/// This one never receives a language call; its wording comes from the strings passed to
	/// mfiDpadJoystickSet, and only its font and scale are set here (Russian, Chinese, Japanese,
	/// Korean).
	/// </summary>
	public touchFunctions_GUITEXT mfiOptionsDpadJoystickText;
	public touchFunctions_GUITEXT mfiOptionsEnterDoorText;
	public touchFunctions_GUITEXT mfiOptionsJumpText;
	public touchFunctions_GUITEXT mfiOptionsResetText;
	public touchFunctions_GUITEXT mfiOptionsSmashText;
	public touchFunctions_GUITEXT mfiOptionsWalkText;

	/// <summary>
	/// Papers are only touched in the Russian case: the first five get switchTexture and new
	/// positions, and the two mfi papers only get new scales.
	/// </summary>
	public touchFunctions_GUITEXTURE resumePaper;
	public touchFunctions_GUITEXTURE restartPaper;
	public touchFunctions_GUITEXTURE menuPaper;
	public touchFunctions_GUITEXTURE doorsPaper;
	public touchFunctions_GUITEXTURE optionsPaper;
	public touchFunctions_GUITEXTURE mfiAcceptPaper;
	public touchFunctions_GUITEXTURE mfiResetPaper;


	/// <summary>
	/// Read only inside gameplayLanguageSetup and never set in this class, so its value at the
	/// moment of the call decides whether the two door texts below are localised at all.
	/// </summary>
	public bool inDoorRoom; // whether the player is in the door room or not

	// for door text
	public touchFunctions_GUITEXT doorLockUnlockFuncs;
	/// <summary>
	/// Both door texts are left untouched whenever inDoorRoom is false, so they may be unassigned
	/// in scenes without a door room.
	/// </summary>
	public touchFunctions_GUITEXT doorLockEnterFuncs;

	/// <summary>
	/// Used only by the Russian case, which passes it to switchFont on every text element it
	/// localises.
	/// </summary>
	public Font russianFont;
	
	/// <summary>
	/// Despite its name this is a pickwalk_gameplay component, not a text element; it only receives
	/// the two label strings set in mfiDpadJoystickSet.
	/// </summary>
	public pickwalk_gameplay mfiDpadJoyStickText;



	/// <summary>
	/// Unity calls Start once before the first frame, so the saved language is applied as soon as
	/// the object starts.
	/// </summary>
	void Start()
	{
		// PlayerPrefs.GetInt returns 0 when the key has never been saved, which selects the
		// English case; a stored value outside 0 to 9 matches no case and leaves every element as
		// it is.
		gameplayLanguageSetup(PlayerPrefs.GetInt("selectedLanguage"));
	}






	//**************// MFI DPAD AND JOYSTICK //**************//
	
	void mfiDpadJoystickSet(string newDpadName, string newJoystickName)
	{
		// Only stores the two strings on the pickwalk_gameplay instance; nothing here redraws
		// them, so when they appear is up to the code that reads these fields.
		mfiDpadJoyStickText.mfiDpadTextName = newDpadName;
		mfiDpadJoyStickText.mfiJoystickTextName = newJoystickName;
	}
	





	//********************************//
	//**************//    *******************************************************************//    //**************//
	//**************// ON A PER-LANGUAGE BASIS //**************//
	//**************//    *******************************************************************//    //**************//
	//********************************//
	public void gameplayLanguageSetup (int indexLanguage)
	{
		// There is no default branch, so an unknown index changes nothing. Only cases 0 to 6 set
		// positions; cases 7 to 9 set scales and language alone, leaving positions as they
		// currently are.
		switch (indexLanguage)
		{
			// English
			case 0:
				// paused banner
				pausedBannerGuiTextFunctions.guiTextPosLocal(new Vector3(0.507f, -.065f, 0.36f));
				// English is the baseline: banner at 0.203, the four buttons at 0.167, and the
				// banner sits at y -0.065 while the buttons sit at y 0.
				pausedBannerGuiTextFunctions.guiTextScaleLocal(new Vector3(0.203f, 0.203f, 0.203f));
				pausedBannerGuiTextFunctions.languageEnglish();
				
				// resume
				resumeGuiTextFunctions.guiTextPosLocal(new Vector3(0.198f, 0, 0.36f));
				// Button x positions step by about 0.2 (0.198, 0.399, 0.598, 0.8), all at y 0 and
				// z 0.36; cases 1 to 6 reuse these same positions.
				resumeGuiTextFunctions.guiTextScaleLocal(new Vector3(0.167f, 0.167f, 0.167f));
				resumeGuiTextFunctions.languageEnglish();
				
				// restart
				restartGuiTextFunctions.guiTextPosLocal(new Vector3(0.399f, 0, 0.36f));
				restartGuiTextFunctions.guiTextScaleLocal(new Vector3(0.167f, 0.167f, 0.167f));
				restartGuiTextFunctions.languageEnglish();
				
				
				
				// menu
				menuGuiTextFunctions.guiTextPosLocal(new Vector3(0.598f, 0, 0.36f));
				menuGuiTextFunctions.guiTextScaleLocal(new Vector3(0.167f, 0.167f, 0.167f));
				menuGuiTextFunctions.languageEnglish();
				
				// doors
				doorsGuiTextFunctions.guiTextPosLocal(new Vector3(0.8f, 0, 0.36f));
				doorsGuiTextFunctions.guiTextScaleLocal(new Vector3(0.167f, 0.167f, 0.167f));
				doorsGuiTextFunctions.languageEnglish();
				
				// options
				optionsGuiTextFunctions.languageEnglish();
				
				
				// TOUCH OPTIONS
				touchOptionsInfoText.languageEnglish();
				// The touch option texts take no scale in English, French, Spanish, Italian or
				// Portuguese, so they keep whatever scale they already have.
				touchOptionsAcceptText.languageEnglish();
				touchOptionsResetText.languageEnglish();
				
				// MFI OPTIONS
				mfiOptionsAcceptText.languageEnglish();
				// The d-pad/joystick text is missing from this list on purpose; its label comes
				// from mfiDpadJoystickSet at the end of the case.
				mfiOptionsEnterDoorText.languageEnglish();
				mfiOptionsJumpText.languageEnglish();
				mfiOptionsResetText.languageEnglish();
				mfiOptionsSmashText.languageEnglish();
				mfiOptionsWalkText.languageEnglish();
				
				
				// if in door room, enter/unlock text
				if (inDoorRoom)
				{
					// Skipped outside the door room, so these two references are only needed
					// there.
					doorLockEnterFuncs.languageEnglish();
					doorLockUnlockFuncs.languageEnglish();
				}
				
				// Called last in every case, after all text elements are set.
				mfiDpadJoystickSet("D-pad", "Joystick");
			break;
			
			
			// French
			case 1:
				// paused banner
				pausedBannerGuiTextFunctions.guiTextPosLocal(new Vector3(0.507f, -.065f, 0.36f));
				// French shrinks the banner to 0.186 (0.186 / 0.203 is about 0.92) and the first
				// three buttons to 0.153 (about 8% below English).
				pausedBannerGuiTextFunctions.guiTextScaleLocal(new Vector3(0.186f, 0.186f, 0.186f));
				pausedBannerGuiTextFunctions.languageFrench();
				
				// resume
				resumeGuiTextFunctions.guiTextPosLocal(new Vector3(0.198f, 0, 0.36f));
				resumeGuiTextFunctions.guiTextScaleLocal(new Vector3(0.153f, 0.153f, 0.153f));
				resumeGuiTextFunctions.languageFrench();
				
				// restart
				restartGuiTextFunctions.guiTextPosLocal(new Vector3(0.399f, 0, 0.36f));
				restartGuiTextFunctions.guiTextScaleLocal(new Vector3(0.153f, 0.153f, 0.153f));
				restartGuiTextFunctions.languageFrench();
				
				
				
				// menu
				menuGuiTextFunctions.guiTextPosLocal(new Vector3(0.598f, 0, 0.36f));
				menuGuiTextFunctions.guiTextScaleLocal(new Vector3(0.153f, 0.153f, 0.153f));
				menuGuiTextFunctions.languageFrench();
				
				// doors
				doorsGuiTextFunctions.guiTextPosLocal(new Vector3(0.8f, 0, 0.36f));
				// Doors keeps the English scale of 0.167 while the other three buttons drop to
				// 0.153.
				doorsGuiTextFunctions.guiTextScaleLocal(new Vector3(0.167f, 0.167f, 0.167f));
				doorsGuiTextFunctions.languageFrench();
				
				// options
				optionsGuiTextFunctions.languageFrench();
				
				
				// TOUCH OPTIONS
				touchOptionsInfoText.languageFrench();
				touchOptionsAcceptText.languageFrench();
				touchOptionsResetText.languageFrench();
				
				// MFI OPTIONS
				mfiOptionsAcceptText.languageFrench();
				mfiOptionsEnterDoorText.languageFrench();
				mfiOptionsJumpText.languageFrench();
				mfiOptionsResetText.languageFrench();
				mfiOptionsSmashText.languageFrench();
				mfiOptionsWalkText.languageFrench();
				
				
				// if in door room, enter/unlock text
				if (inDoorRoom)
				{
					doorLockEnterFuncs.languageFrench();
					doorLockUnlockFuncs.languageFrench();
				}
				
				mfiDpadJoystickSet("D-pad", "Joystick");
			break;
			
			
			// German
			case 2:
				// paused banner
				pausedBannerGuiTextFunctions.guiTextPosLocal(new Vector3(0.507f, -.065f, 0.36f));
				// German shrinks the banner further to 0.169, resume and menu to 0.150, and
				// restart to 0.135, which is about 19% below English (0.135 / 0.167).
				pausedBannerGuiTextFunctions.guiTextScaleLocal(new Vector3(0.169f, 0.169f, 0.169f));
				pausedBannerGuiTextFunctions.languageGerman();
				
				// resume
				resumeGuiTextFunctions.guiTextPosLocal(new Vector3(0.198f, 0, 0.36f));
				resumeGuiTextFunctions.guiTextScaleLocal(new Vector3(0.150f, 0.150f, 0.150f));
				resumeGuiTextFunctions.languageGerman();
				
				// restart
				restartGuiTextFunctions.guiTextPosLocal(new Vector3(0.399f, 0, 0.36f));
				restartGuiTextFunctions.guiTextScaleLocal(new Vector3(0.135f, 0.135f, 0.135f));
				restartGuiTextFunctions.languageGerman();
				
				
				
				// menu
				menuGuiTextFunctions.guiTextPosLocal(new Vector3(0.598f, 0, 0.36f));
				menuGuiTextFunctions.guiTextScaleLocal(new Vector3(0.150f, 0.150f, 0.150f));
				menuGuiTextFunctions.languageGerman();
				
				// doors
				doorsGuiTextFunctions.guiTextPosLocal(new Vector3(0.8f, 0, 0.36f));
				doorsGuiTextFunctions.guiTextScaleLocal(new Vector3(0.167f, 0.167f, 0.167f));
				doorsGuiTextFunctions.languageGerman();
				
				// options
				optionsGuiTextFunctions.languageGerman();
				// Options is rescaled to 0.141 after its language call; in English it gets no
				// scale at all.
				optionsGuiTextFunctions.guiTextScaleLocal(new Vector3(0.141f, 0.141f, 0.141f));
				
				
				// TOUCH OPTIONS
				touchOptionsInfoText.languageGerman();
				// The info text gets 0.1443802, while accept and reset share 0.1359860; that same
				// value is reused for the mfi accept and reset texts below.
				touchOptionsInfoText.guiTextScaleLocal(new Vector3(0.1443802f, 0.1443802f, 0.1443802f));
				touchOptionsAcceptText.languageGerman();
				touchOptionsAcceptText.guiTextScaleLocal(new Vector3(0.1359860f, 0.1359860f, 0.1359860f));
				touchOptionsResetText.languageGerman();
				touchOptionsResetText.guiTextScaleLocal(new Vector3(0.1359860f, 0.1359860f, 0.1359860f));
				
				// MFI OPTIONS
				mfiOptionsAcceptText.languageGerman();
				// Only accept and reset among the mfi texts are rescaled; enter-door, jump, smash
				// and walk keep their current scale.
				mfiOptionsAcceptText.guiTextScaleLocal(new Vector3(0.1359860f, 0.1359860f, 0.1359860f));
				mfiOptionsEnterDoorText.languageGerman();
				mfiOptionsJumpText.languageGerman();
				mfiOptionsResetText.languageGerman();
				mfiOptionsResetText.guiTextScaleLocal(new Vector3(0.1359860f, 0.1359860f, 0.1359860f));
				mfiOptionsSmashText.languageGerman();
				mfiOptionsWalkText.languageGerman();
				
				
				// if in door room, enter/unlock text
				if (inDoorRoom)
				{
					doorLockEnterFuncs.languageGerman();
					doorLockUnlockFuncs.languageGerman();
				}
				
				mfiDpadJoystickSet("D-pad", "Joystick");
			break;
	
			
			// Spanish
			case 3:
				// paused banner
				pausedBannerGuiTextFunctions.guiTextPosLocal(new Vector3(0.507f, -.065f, 0.36f));
				// Spanish uses exactly the English positions and scales; only the door unlock text
				// and the d-pad label differ.
				pausedBannerGuiTextFunctions.guiTextScaleLocal(new Vector3(0.203f, 0.203f, 0.203f));
				pausedBannerGuiTextFunctions.languageSpanish();
				
				// resume
				resumeGuiTextFunctions.guiTextPosLocal(new Vector3(0.198f, 0, 0.36f));
				resumeGuiTextFunctions.guiTextScaleLocal(new Vector3(0.167f, 0.167f, 0.167f));
				resumeGuiTextFunctions.languageSpanish();
				
				// restart
				restartGuiTextFunctions.guiTextPosLocal(new Vector3(0.399f, 0, 0.36f));
				restartGuiTextFunctions.guiTextScaleLocal(new Vector3(0.167f, 0.167f, 0.167f));
				restartGuiTextFunctions.languageSpanish();
				
				
				
				// menu
				menuGuiTextFunctions.guiTextPosLocal(new Vector3(0.598f, 0, 0.36f));
				menuGuiTextFunctions.guiTextScaleLocal(new Vector3(0.167f, 0.167f, 0.167f));
				menuGuiTextFunctions.languageSpanish();
				
				// doors
				doorsGuiTextFunctions.guiTextPosLocal(new Vector3(0.8f, 0, 0.36f));
				doorsGuiTextFunctions.guiTextScaleLocal(new Vector3(0.167f, 0.167f, 0.167f));
				doorsGuiTextFunctions.languageSpanish();
				
				// options
				optionsGuiTextFunctions.languageSpanish();
				
				
				// TOUCH OPTIONS
				touchOptionsInfoText.languageSpanish();
				touchOptionsAcceptText.languageSpanish();
				touchOptionsResetText.languageSpanish();
				
				// MFI OPTIONS
				mfiOptionsAcceptText.languageSpanish();
				mfiOptionsEnterDoorText.languageSpanish();
				mfiOptionsJumpText.languageSpanish();
				mfiOptionsResetText.languageSpanish();
				mfiOptionsSmashText.languageSpanish();
				mfiOptionsWalkText.languageSpanish();
				
				
				// if in door room, enter/unlock text
				if (inDoorRoom)
				{
					doorLockEnterFuncs.languageSpanish();
					doorLockUnlockFuncs.languageSpanish();
					// Only the unlock text is rescaled (0.1227130); the enter text keeps its
					// current scale.
					doorLockUnlockFuncs.guiTextScaleLocal(new Vector3(0.1227130f, 0.1227130f, 0.1227130f));
				}
				
				// Spanish passes "pad" rather than "D-pad"; every other Latin-script case passes
				// "D-pad".
				mfiDpadJoystickSet("pad", "Joystick");
			break;

			
			// Italian
			case 4:
				// paused banner
				pausedBannerGuiTextFunctions.guiTextPosLocal(new Vector3(0.507f, -.065f, 0.36f));
				// Italian also uses the English positions and scales for the pause buttons.
				pausedBannerGuiTextFunctions.guiTextScaleLocal(new Vector3(0.203f, 0.203f, 0.203f));
				pausedBannerGuiTextFunctions.languageItalian();
				
				// resume
				resumeGuiTextFunctions.guiTextPosLocal(new Vector3(0.198f, 0, 0.36f));
				resumeGuiTextFunctions.guiTextScaleLocal(new Vector3(0.167f, 0.167f, 0.167f));
				resumeGuiTextFunctions.languageItalian();
				
				// restart
				restartGuiTextFunctions.guiTextPosLocal(new Vector3(0.399f, 0, 0.36f));
				restartGuiTextFunctions.guiTextScaleLocal(new Vector3(0.167f, 0.167f, 0.167f));
				restartGuiTextFunctions.languageItalian();
				
				
				
				// menu
				menuGuiTextFunctions.guiTextPosLocal(new Vector3(0.598f, 0, 0.36f));
				menuGuiTextFunctions.guiTextScaleLocal(new Vector3(0.167f, 0.167f, 0.167f));
				menuGuiTextFunctions.languageItalian();
				
				// doors
				doorsGuiTextFunctions.guiTextPosLocal(new Vector3(0.8f, 0, 0.36f));
				doorsGuiTextFunctions.guiTextScaleLocal(new Vector3(0.167f, 0.167f, 0.167f));
				doorsGuiTextFunctions.languageItalian();
				
				// options
				optionsGuiTextFunctions.languageItalian();
				
				
				// TOUCH OPTIONS
				touchOptionsInfoText.languageItalian();
				touchOptionsAcceptText.languageItalian();
				touchOptionsResetText.languageItalian();
				
				// MFI OPTIONS
				mfiOptionsAcceptText.languageItalian();
				mfiOptionsEnterDoorText.languageItalian();
				mfiOptionsJumpText.languageItalian();
				mfiOptionsResetText.languageItalian();
				mfiOptionsSmashText.languageItalian();
				mfiOptionsWalkText.languageItalian();
				
				
				// if in door room, enter/unlock text
				if (inDoorRoom)
				{
					doorLockEnterFuncs.languageItalian();
					doorLockUnlockFuncs.languageItalian();
					// Italian's unlock text is set to 0.1351936, slightly larger than Spanish's
					// 0.1227130.
					doorLockUnlockFuncs.guiTextScaleLocal(new Vector3(0.1351936f, 0.1351936f, 0.1351936f));
				}
				
				mfiDpadJoystickSet("D-pad", "Joystick");
			break;

			
			// Portuguese
			case 5:
				// paused banner
				pausedBannerGuiTextFunctions.guiTextPosLocal(new Vector3(0.507f, -.065f, 0.36f));
				// Portuguese matches English for the banner and buttons; only the door unlock
				// scale differs.
				pausedBannerGuiTextFunctions.guiTextScaleLocal(new Vector3(0.203f, 0.203f, 0.203f));
				pausedBannerGuiTextFunctions.languagePortuguese();
				
				// resume
				resumeGuiTextFunctions.guiTextPosLocal(new Vector3(0.198f, 0, 0.36f));
				resumeGuiTextFunctions.guiTextScaleLocal(new Vector3(0.167f, 0.167f, 0.167f));
				resumeGuiTextFunctions.languagePortuguese();
				
				// restart
				restartGuiTextFunctions.guiTextPosLocal(new Vector3(0.399f, 0, 0.36f));
				restartGuiTextFunctions.guiTextScaleLocal(new Vector3(0.167f, 0.167f, 0.167f));
				restartGuiTextFunctions.languagePortuguese();
				
				
				
				// menu
				menuGuiTextFunctions.guiTextPosLocal(new Vector3(0.598f, 0, 0.36f));
				menuGuiTextFunctions.guiTextScaleLocal(new Vector3(0.167f, 0.167f, 0.167f));
				menuGuiTextFunctions.languagePortuguese();
				
				// doors
				doorsGuiTextFunctions.guiTextPosLocal(new Vector3(0.8f, 0, 0.36f));
				doorsGuiTextFunctions.guiTextScaleLocal(new Vector3(0.167f, 0.167f, 0.167f));
				doorsGuiTextFunctions.languagePortuguese();
				
				// options
				optionsGuiTextFunctions.languagePortuguese();
				
				
				// TOUCH OPTIONS
				touchOptionsInfoText.languagePortuguese();
				touchOptionsAcceptText.languagePortuguese();
				touchOptionsResetText.languagePortuguese();
				
				// MFI OPTIONS
				mfiOptionsAcceptText.languagePortuguese();
				mfiOptionsEnterDoorText.languagePortuguese();
				mfiOptionsJumpText.languagePortuguese();
				mfiOptionsResetText.languagePortuguese();
				mfiOptionsSmashText.languagePortuguese();
				mfiOptionsWalkText.languagePortuguese();
				
				
				// if in door room, enter/unlock text
				if (inDoorRoom)
				{
					doorLockEnterFuncs.languagePortuguese();
					doorLockUnlockFuncs.languagePortuguese();
					// Unlock text is set to 0.1276488, between the Spanish and Italian values.
					doorLockUnlockFuncs.guiTextScaleLocal(new Vector3(0.1276488f, 0.1276488f, 0.1276488f));
				}
				
				mfiDpadJoystickSet("D-pad", "Joystick");
			break;
						
						
			// Russian
			case 6:
				// paused banner
				pausedBannerGuiTextFunctions.guiTextPosLocal(new Vector3(0.507f, -.065f, 0.36f));
				// Russian keeps the English scales for the banner and buttons but calls switchFont
				// after each language call; the button positions set here are later overwritten in
				// the paper section.
				pausedBannerGuiTextFunctions.guiTextScaleLocal(new Vector3(0.203f, 0.203f, 0.203f));
				pausedBannerGuiTextFunctions.languageRussian();
				// Cases 7 to 9 never call switchFont, so the Russian font stays on these elements
				// until something else changes it.
				pausedBannerGuiTextFunctions.switchFont(russianFont); // change to new font
				
				// resume
				resumeGuiTextFunctions.guiTextPosLocal(new Vector3(0.198f, 0, 0.36f));
				resumeGuiTextFunctions.guiTextScaleLocal(new Vector3(0.167f, 0.167f, 0.167f));
				resumeGuiTextFunctions.languageRussian();
				resumeGuiTextFunctions.switchFont(russianFont); // change to new font
				
				// restart
				restartGuiTextFunctions.guiTextPosLocal(new Vector3(0.399f, 0, 0.36f));
				restartGuiTextFunctions.guiTextScaleLocal(new Vector3(0.167f, 0.167f, 0.167f));
				restartGuiTextFunctions.languageRussian();
				restartGuiTextFunctions.switchFont(russianFont); // change to new font
				
				
				
				// menu
				menuGuiTextFunctions.guiTextPosLocal(new Vector3(0.598f, 0, 0.36f));
				menuGuiTextFunctions.guiTextScaleLocal(new Vector3(0.167f, 0.167f, 0.167f));
				menuGuiTextFunctions.languageRussian();
				menuGuiTextFunctions.switchFont(russianFont); // change to new font
				
				// doors
				doorsGuiTextFunctions.guiTextPosLocal(new Vector3(0.8f, 0, 0.36f));
				doorsGuiTextFunctions.guiTextScaleLocal(new Vector3(0.167f, 0.167f, 0.167f));
				doorsGuiTextFunctions.languageRussian();
				doorsGuiTextFunctions.switchFont(russianFont); // change to new font
				
				// options
				optionsGuiTextFunctions.languageRussian();
				optionsGuiTextFunctions.switchFont(russianFont); // change to new font
				
				
				// TOUCH OPTIONS
				touchOptionsInfoText.languageRussian();
				touchOptionsInfoText.switchFont(russianFont); // change to new font
				// Each touch text is rescaled after its font switch: info 0.1359860, accept
				// 0.1124823, reset 0.1191977.
				touchOptionsInfoText.guiTextScaleLocal(new Vector3(0.1359860f, 0.1359860f, 0.1359860f));
				touchOptionsAcceptText.languageRussian();
				touchOptionsAcceptText.switchFont(russianFont); // change to new font
				touchOptionsAcceptText.guiTextScaleLocal(new Vector3(0.1124823f, 0.1124823f, 0.1124823f));
				touchOptionsResetText.languageRussian();
				touchOptionsResetText.switchFont(russianFont); // change to new font
				touchOptionsResetText.guiTextScaleLocal(new Vector3(0.1191977f, 0.1191977f, 0.1191977f));
				
				// MFI OPTIONS
				mfiOptionsAcceptText.languageRussian();
				mfiOptionsAcceptText.switchFont(russianFont); // change to new font
				// Paper scales are non-uniform, unlike the text scales; accept becomes 0.379 wide
				// by 0.156 tall, and reset becomes 0.341 by 0.156 below.
				mfiAcceptPaper.guiTextureLocalScale(new Vector3(0.3794722f, 0.155639f, 0.304253f));
				// Each paper's recacheScaleValues call follows that paper's scale and position
				// edits in this block.
				mfiAcceptPaper.recacheScaleValues();
				mfiOptionsResetText.languageRussian();
				mfiOptionsResetText.switchFont(russianFont); // change to new font
				mfiResetPaper.guiTextureLocalScale(new Vector3(0.3409967f, 0.155639f, 0.329518f));
				mfiResetPaper.recacheScaleValues();
				mfiOptionsEnterDoorText.languageRussian();
				mfiOptionsEnterDoorText.switchFont(russianFont); // change to new font
				// Enter-door, jump, smash and walk get a font switch but no new scale, so they
				// keep their current size.
				mfiOptionsJumpText.languageRussian();
				mfiOptionsJumpText.switchFont(russianFont); // change to new font
				mfiOptionsSmashText.languageRussian();
				mfiOptionsSmashText.switchFont(russianFont); // change to new font
				mfiOptionsWalkText.languageRussian();
				mfiOptionsWalkText.switchFont(russianFont); // change to new font
				
				
				// translate papers
				resumePaper.switchTexture();
				resumePaper.guiTextureLocalPos(new Vector3(0.2f, 0.1510357f, 0.2f));
				resumePaper.recacheScaleValues();
				// Replaces the resume position set at the top of this case, (0.198, 0), with (0.2,
				// 0.151); because this call comes later, the new value is the one that stays.
				resumeGuiTextFunctions.guiTextPosLocal(new Vector3(0.2f, 0.1510357f, 0.36f));
				
				restartPaper.switchTexture();
				// Restart is the only button paper besides options that is also rescaled, to 0.431
				// wide by 0.215 tall.
				restartPaper.guiTextureLocalScale(new Vector3(0.4314804f, 0.215f, 0.215f));
				restartPaper.guiTextureLocalPos(new Vector3(0.4f, 0.04216608f, 0.2f));
				restartPaper.recacheScaleValues();
				// Papers now stack down in y rather than sitting in a row: 0.151, 0.042, -0.054,
				// -0.158, roughly 0.1 apart, with x still stepping by 0.2.
				restartGuiTextFunctions.guiTextPosLocal(new Vector3(0.4f, 0.04216608f, 0.36f));
				
				menuPaper.switchTexture();
				menuPaper.guiTextureLocalPos(new Vector3(0.6f, -0.05351517f, 0.2f));
				menuPaper.recacheScaleValues();
				menuGuiTextFunctions.guiTextPosLocal(new Vector3(0.6f, -0.05351517f, 0.36f));
				
				doorsPaper.switchTexture();
				doorsPaper.guiTextureLocalPos(new Vector3(0.8f, -0.1579305f, 0.2f));
				doorsPaper.recacheScaleValues();
				doorsGuiTextFunctions.guiTextPosLocal(new Vector3(0.8f, -0.1579305f, 0.36f));
				
				optionsPaper.switchTexture();
				// Options moves to (0.297, -0.168) with a 0.466-wide paper; its text follows to
				// the same x and y.
				optionsPaper.guiTextureLocalScale(new Vector3(0.46622f, 0.215f, 0.215f));
				optionsPaper.guiTextureLocalPos(new Vector3(0.2969491f, -0.1682358f, 0.2f));
				optionsPaper.recacheScaleValues();
				optionsGuiTextFunctions.guiTextPosLocal(new Vector3(0.2969491f, -0.1682358f, 0.36f));
				
				
				// if in door room, enter/unlock text
				if (inDoorRoom)
				{
					doorLockEnterFuncs.languageRussian();
					doorLockUnlockFuncs.languageRussian();
					
					// set fonts
					doorLockEnterFuncs.switchFont(russianFont);
					doorLockUnlockFuncs.switchFont(russianFont);
					
					// set scale
					doorLockEnterFuncs.guiTextScaleLocal(new Vector3(0.1117869f, 0.1117869f, 0.1117869f));
					// Unlock is set smaller than enter (0.0961 versus 0.1118).
					doorLockUnlockFuncs.guiTextScaleLocal(new Vector3(0.09613673f, 0.09613673f, 0.09613673f));
				}
				
				// The label strings go to pickwalk_gameplay, while the font and scale for the
				// visible label text are set directly on mfiOptionsDpadJoystickText in the next
				// two lines.
				mfiDpadJoystickSet("D-pad", "джойстик.");
				mfiOptionsDpadJoystickText.switchFont(russianFont);
				mfiOptionsDpadJoystickText.guiTextScaleLocal(new Vector3(0.1288744f, 0.1288744f, 0.1288744f));
			break;
						
						
			// Chinese
			case 7:
				//=========== Paused Banner ===========//
				pausedBannerGuiTextFunctions.guiTextScaleLocal(new Vector3(0.17255f, 0.17255f, 0.17255f));
				// Chinese sets scale before the language call for the pause elements and never
				// sets positions or fonts; the banner becomes 0.17255 and the buttons 0.1430874.
				pausedBannerGuiTextFunctions.languageChinese();
				
				//=========== Resume ===========//
				resumeGuiTextFunctions.guiTextScaleLocal(new Vector3(0.1430874f, 0.1430874f, 0.1430874f));
				resumeGuiTextFunctions.languageChinese();
				
				//=========== Restart ===========//
				restartGuiTextFunctions.guiTextScaleLocal(new Vector3(0.1038156f, 0.1038156f, 0.1038156f));
				// Restart is smaller than the other buttons (0.1038156 versus 0.1430874); Korean
				// reuses this exact value.
				restartGuiTextFunctions.languageChinese();
				
				//=========== Menu ===========//
				menuGuiTextFunctions.guiTextScaleLocal(new Vector3(0.1430874f, 0.1430874f, 0.1430874f));
				menuGuiTextFunctions.languageChinese();
				
				//=========== Doors ===========//
				doorsGuiTextFunctions.guiTextScaleLocal(new Vector3(0.1430874f, 0.1430874f, 0.1430874f));
				doorsGuiTextFunctions.languageChinese();
				
				//=========== Options ===========//
				optionsGuiTextFunctions.languageChinese();
				optionsGuiTextFunctions.guiTextScaleLocal(new Vector3(0.1430874f, 0.1430874f, 0.1430874f));
				
				
				//=========== Touch Options ===========//
				touchOptionsInfoText.languageChinese();
				// All three touch texts share 0.1309495, a value that Japanese and Korean reuse.
				touchOptionsInfoText.guiTextScaleLocal(new Vector3(0.1309495f, 0.1309495f, 0.1309495f));
				touchOptionsAcceptText.languageChinese();
				touchOptionsAcceptText.guiTextScaleLocal(new Vector3(0.1309495f, 0.1309495f, 0.1309495f));
				touchOptionsResetText.languageChinese();
				touchOptionsResetText.guiTextScaleLocal(new Vector3(0.1309495f, 0.1309495f, 0.1309495f));
				
				
				//=========== Mfi Options ===========//
				mfiOptionsAcceptText.languageChinese();
				// Unlike Japanese, the mfi texts keep their current scale here.
				mfiOptionsEnterDoorText.languageChinese();
				mfiOptionsJumpText.languageChinese();
				mfiOptionsResetText.languageChinese();
				mfiOptionsSmashText.languageChinese();
				mfiOptionsWalkText.languageChinese();
				
				// if in door room, enter/unlock text
				if (inDoorRoom)
				{
					// Door texts get Chinese wording but no scale change.
					doorLockEnterFuncs.languageChinese();
					doorLockUnlockFuncs.languageChinese();
				}
				
				// Both Chinese labels replace the Latin ones, and the d-pad text is rescaled to
				// 0.1235388 to fit them.
				mfiDpadJoystickSet("游戏手柄.", "游戏杆.");
				mfiOptionsDpadJoystickText.guiTextScaleLocal(new Vector3(0.1235388f, 0.1235388f, 0.1235388f));
				
			break;
						
			
			// Japanese
			case 8:
				// Japanese uses the Chinese banner scale of 0.17255 but shrinks every pause button
				// to 0.08219244, about half of English (0.0822 / 0.167 is about 0.49).
				pausedBannerGuiTextFunctions.guiTextScaleLocal(new Vector3(0.17255f, 0.17255f, 0.17255f));
				pausedBannerGuiTextFunctions.languageJapanese();
				
				resumeGuiTextFunctions.guiTextScaleLocal(new Vector3(0.08219244f, 0.08219244f, 0.08219244f));
				resumeGuiTextFunctions.languageJapanese();
				
				restartGuiTextFunctions.guiTextScaleLocal(new Vector3(0.08219244f, 0.08219244f, 0.08219244f));
				restartGuiTextFunctions.languageJapanese();
				
				menuGuiTextFunctions.guiTextScaleLocal(new Vector3(0.08219244f, 0.08219244f, 0.08219244f));
				menuGuiTextFunctions.languageJapanese();
				
				doorsGuiTextFunctions.guiTextScaleLocal(new Vector3(0.08219244f, 0.08219244f, 0.08219244f));
				doorsGuiTextFunctions.languageJapanese();
				
				optionsGuiTextFunctions.languageJapanese();
				optionsGuiTextFunctions.guiTextScaleLocal(new Vector3(0.08219244f, 0.08219244f, 0.08219244f));
				
				// The touch texts use the same 0.1309495 as Chinese.
				touchOptionsInfoText.languageJapanese();
				touchOptionsInfoText.guiTextScaleLocal(new Vector3(0.1309495f, 0.1309495f, 0.1309495f));
				touchOptionsAcceptText.languageJapanese();
				touchOptionsAcceptText.guiTextScaleLocal(new Vector3(0.1309495f, 0.1309495f, 0.1309495f));
				touchOptionsResetText.languageJapanese();
				touchOptionsResetText.guiTextScaleLocal(new Vector3(0.1309495f, 0.1309495f, 0.1309495f));
				
				
				// MFI OPTIONS
				mfiOptionsAcceptText.languageJapanese();
				// Every mfi text except the d-pad label is set to 0.1189096, the only case that
				// rescales all six.
				mfiOptionsAcceptText.guiTextScaleLocal(new Vector3(0.1189096f, 0.1189096f, 0.1189096f));
				mfiOptionsEnterDoorText.languageJapanese();
				mfiOptionsEnterDoorText.guiTextScaleLocal(new Vector3(0.1189096f, 0.1189096f, 0.1189096f));
				mfiOptionsJumpText.languageJapanese();
				mfiOptionsJumpText.guiTextScaleLocal(new Vector3(0.1189096f, 0.1189096f, 0.1189096f));
				mfiOptionsResetText.languageJapanese();
				mfiOptionsResetText.guiTextScaleLocal(new Vector3(0.1189096f, 0.1189096f, 0.1189096f));
				mfiOptionsSmashText.languageJapanese();
				mfiOptionsSmashText.guiTextScaleLocal(new Vector3(0.1189096f, 0.1189096f, 0.1189096f));
				mfiOptionsWalkText.languageJapanese();
				mfiOptionsWalkText.guiTextScaleLocal(new Vector3(0.1189096f, 0.1189096f, 0.1189096f));
				
				
				// if in door room, enter/unlock text
				if (inDoorRoom)
				{
					doorLockEnterFuncs.languageJapanese();
					doorLockUnlockFuncs.languageJapanese();
					// Only unlock is rescaled (0.08262504); enter keeps its current scale.
					doorLockUnlockFuncs.guiTextScaleLocal(new Vector3(0.08262504f, 0.08262504f, 0.08262504f));
				}
				
				// Both labels are Japanese strings, and the label text is shrunk to 0.08122303,
				// the smallest label scale used.
				mfiDpadJoystickSet("十字キー.", "ジョイステック.");
				mfiOptionsDpadJoystickText.guiTextScaleLocal(new Vector3(0.08122303f, 0.08122303f, 0.08122303f));
			break;
						
						
			// Korean
			case 9:
				// Korean mirrors Chinese except resume, which is 0.1330713 instead of 0.1430874.
				pausedBannerGuiTextFunctions.guiTextScaleLocal(new Vector3(0.17255f, 0.17255f, 0.17255f));
				pausedBannerGuiTextFunctions.languageKorean();
				
				resumeGuiTextFunctions.guiTextScaleLocal(new Vector3(0.1330713f, 0.1330713f, 0.1330713f));
				resumeGuiTextFunctions.languageKorean();
				
				// Restart uses the same 0.1038156 as Chinese.
				restartGuiTextFunctions.guiTextScaleLocal(new Vector3(0.1038156f, 0.1038156f, 0.1038156f));
				restartGuiTextFunctions.languageKorean();
				
				menuGuiTextFunctions.guiTextScaleLocal(new Vector3(0.1430874f, 0.1430874f, 0.1430874f));
				menuGuiTextFunctions.languageKorean();
				
				doorsGuiTextFunctions.guiTextScaleLocal(new Vector3(0.1430874f, 0.1430874f, 0.1430874f));
				doorsGuiTextFunctions.languageKorean();
				
				optionsGuiTextFunctions.languageKorean();
				optionsGuiTextFunctions.guiTextScaleLocal(new Vector3(0.1430874f, 0.1430874f, 0.1430874f));
				
				
				// The touch texts again use 0.1309495.
				touchOptionsInfoText.languageKorean();
				touchOptionsInfoText.guiTextScaleLocal(new Vector3(0.1309495f, 0.1309495f, 0.1309495f));
				touchOptionsAcceptText.languageKorean();
				touchOptionsAcceptText.guiTextScaleLocal(new Vector3(0.1309495f, 0.1309495f, 0.1309495f));
				touchOptionsResetText.languageKorean();
				touchOptionsResetText.guiTextScaleLocal(new Vector3(0.1309495f, 0.1309495f, 0.1309495f));
				
				
				// MFI OPTIONS
				mfiOptionsAcceptText.languageKorean();
				// The mfi texts get Korean wording with no scale change.
				mfiOptionsEnterDoorText.languageKorean();
				mfiOptionsJumpText.languageKorean();
				mfiOptionsResetText.languageKorean();
				mfiOptionsSmashText.languageKorean();
				mfiOptionsWalkText.languageKorean();
				
				
				// if in door room, enter/unlock text
				if (inDoorRoom)
				{
					doorLockEnterFuncs.languageKorean();
					doorLockUnlockFuncs.languageKorean();
					// Korean is the only case besides Russian that rescales both door texts, each
					// to 0.1019047.
					doorLockEnterFuncs.guiTextScaleLocal(new Vector3(0.1019047f, 0.1019047f, 0.1019047f));
					doorLockUnlockFuncs.guiTextScaleLocal(new Vector3(0.1019047f, 0.1019047f, 0.1019047f));
				}
				
				// Keeps "D-pad" but passes a Korean joystick label, with the label text scaled to
				// 0.1343072.
				mfiDpadJoystickSet("D-pad", "조이스틱.");
				mfiOptionsDpadJoystickText.guiTextScaleLocal(new Vector3(0.1343072f, 0.1343072f, 0.1343072f));
			break;
		}
	}
}
