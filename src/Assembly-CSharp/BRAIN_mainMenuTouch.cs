/*
 * Runs a touch-driven main menu with a main panel, a settings panel and a reset confirmation. Each
 * frame it reads the first touch, raycasts it into the scene and matches the tag of the collider
 * it hits. A button is armed when a touch begins on it: the finger id is stored and the button is
 * enlarged. The button fires only when that same finger lifts while still over a collider with the
 * same tag. The use flags and resetButtonsFreeze decide which group responds, and the slide and
 * fade coroutines toggle them, while inMenuTimer and inFadeTimer stop transitions from
 * overlapping. Leaving the scene goes through fadeToBlack, which saves menuConfigInt so the next
 * Start reopens the same panel, and then loads levelToLoad.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BRAIN_mainMenuTouch : MonoBehaviour {
    /// <summary>
    /// Rebuilt from the first touch on every frame that has a touch, and shared by the Began and
    /// Ended raycasts of that frame.
    /// </summary>
    Ray ray;
    RaycastHit rayHitInfo = new RaycastHit();

    /// <summary>
    /// Read from savedCheckPoint in Start, or "cutSceneA1" when that key is absent, and written
    /// straight back, so the key always exists after Start.
    /// </summary>
    string checkPoint;
    public Transform fadeToBlackTrans;
    public Animation fadeToBlackAnim;
    /// <summary>
    /// Set when fadeToBlackTimer starts and never cleared in this script, so only the first
    /// fadeToBlack call in this scene starts a fade; later calls do nothing.
    /// </summary>
    bool inFadeTimer;
    public Animation MainMenuAnim;
    public Animation SettingsMenuAnim;
    public ParticleSystem firePuff;
    public ParticleSystem sparksPuff;
    /// <summary>
    /// True while a panel slide or reset-message coroutine runs. toSettingsMenu, backToMenu,
    /// toResetMessage and awayResetMessage do nothing while it is set.
    /// </summary>
    bool inMenuTimer;
    /// <summary>
    /// Scene name chosen by a button handler before it calls fadeToBlack. fadeToBlackTimer reads it
    /// only after the fade clip has finished.
    /// </summary>
    string levelToLoad;

    Vector2 tempTouchPos;

    public GUITexture[] menuPaperGuiTextures;

    /// <summary>
    /// When true, fadeToBlackTimer skips saving the menu config and flushing prefs. The reset-Yes
    /// handler sets it right after PlayerPrefs.DeleteAll so startMenuConfig is not written back.
    /// </summary>
    bool dontSavePrefs;

    public Transform pressPtcsTRANS;
    public ParticleSystem[] pressPtcs;
    public Transform pressResetPtcTRANS;
    public ParticleSystem pressResetPtc;

    /// <summary>
    /// Transform of the latest raycast hit from a Began phase. The particle helpers place their
    /// effects here, and an Ended action only fires for the same tag, so this is the released
    /// button.
    /// </summary>
    Transform tempTrans;

    public GUITexture[] buttonResetYesNo;
    /// <summary>
    /// Starts true so Yes and No ignore touches. toResetMessageTimer clears it 0.25 s after the
    /// message appears, and awayResetMessage sets it again.
    /// </summary>
    bool resetButtonsFreeze = true;

    public Transform resetMessageTrans;
    public Animation resetMessageAnim;
    public ParticleSystem[] resetMessageFirePuff;

    /// <summary>
    /// Changed only through colliderEnableDisable; it decides whether main-panel tags are tested on
    /// Began and acted on at Ended.
    /// </summary>
    bool useMenuButtons;
    bool useSettingsButtons;
    bool useResetButtons;

    string tempString;

    public Renderer resetMenuMessage;

    public AudioClip buttonPressAudioClip;
    public AudioClip firePuffAudioClip;

    int currentFingerId;
    /// <summary>
    /// Each holds the finger id that began a touch on that button, or -1 when no touch is armed. At
    /// Ended it is compared with the lifting finger, so a release only counts for the button that
    /// same finger pressed.
    /// </summary>
    int buttonPlayFingerId;
    int buttonOptionsFingerId;
    int buttonCostumeFingerId;
    int buttonTutorialFingerId;
    int buttonLanguageFingerId;
    int buttonResetFingerId;
    int buttonCreditsFingerId;
    int buttonBackFingerId;
    int buttonResetYesId;
    int buttonResetNoId;
    int buttonMusicId;

    /// <summary>
    /// Pressed buttons switch to the large scale on Began and back to this default at Ended.
    /// </summary>
    Vector3 buttonScaleDefault = new Vector3(1, 1, 1);
    Vector3 buttonScaleLarge = new Vector3(1.1f, 1.1f, 1.1f);

    /// <summary>
    /// The music toggle has its own scale pair because it rests at 1.37 rather than 1.
    /// </summary>
    Vector3 buttonMusicScaleDefault = new Vector3(1.37f, 1.37f, 1.37f);
    Vector3 buttonMusicScaleLarge = new Vector3(1.5f, 1.5f, 1.5f);

    public mainMenuLanguage mainMenuLanguageScript;

    public ParticleSystem tutorialReminder;

    public BRAIN_gameCenterMM gameCenterMMBRAIN;

    public CONTROL_music musicCONTROL;

    /// <summary>
    /// Written to the startMenuConfig pref when the scene is left and read back by startConfigLoad
    /// on the next Start.
    /// </summary>
    int menuConfigInt;
    //0 = main menu is showing, settings to the left off screen
    //1 = settings menu is showing, main to the right off screen

    public Transform[] menuParentTrans;

    // Use this for initialization
    void Start () {

        //set finger id's to -1 to not interfere with initial touch
        buttonPlayFingerId = -1;
        // Every armed id starts at -1, so no button matches the lifting finger until a Began on
        // that button stores a real id.
        buttonOptionsFingerId = -1;
        buttonCostumeFingerId = -1;
        buttonTutorialFingerId = -1;
        buttonLanguageFingerId = -1;
        buttonResetFingerId = -1;
        buttonCreditsFingerId = -1;
        buttonBackFingerId = -1;
        buttonResetYesId = -1;
        buttonResetNoId = -1;
        buttonMusicId = -1;
        //set doorkey pref, the inventory references it
        if(PlayerPrefs.HasKey("doorKey") == false)
        {
            // Only written on first run; an existing doorKey value is left unchanged.
            PlayerPrefs.SetInt("doorKey", 1);
        }

        //check for 'savedCheckPoint' and if there isn't one
        //create it and set it to "cutSceneA1"
        if (PlayerPrefs.HasKey("savedCheckPoint"))
        {
            checkPoint = PlayerPrefs.GetString("savedCheckPoint");
        }
        else
        {
            checkPoint = "cutSceneA1";
        }
        // Written back even when it was just read, so the key exists from Start onward.
        PlayerPrefs.SetString("savedCheckPoint", checkPoint);

        //if tutorial not complete, play tutorial reminder
        if (PlayerPrefs.HasKey("tutorialComplete") == false)
        {
            // Only the presence of the key is checked, not its value.
            tutorialReminder.Play();
        }

        // Runs after the prefs above. It positions the panels and chooses which button group is
        // live. On first launch it also starts the fade-in, which enables the main buttons when it
        // ends.
        startConfigLoad();
    }

    void Update () {
        // All button handling in this script starts from here, once per frame.
        mainMenuTouch();
    }
	
	/// <summary>
	/// Only touch index 0 is read, so other fingers are ignored. On Began, each enabled group is
	/// tested with its own raycast along the same ray. At Ended, every armed id equal to the
	/// lifting finger is cleared and its scale reset, and its action runs only if the release ray
	/// still hits that tag. Moved, Stationary and Canceled do nothing, so a canceled touch leaves
	/// its button enlarged and armed until a touch with that finger id ends.
	/// </summary>
	void mainMenuTouch() {

        //Do nothing if there are no touches    
        if(Input.touches.Length > 0)
        {
            //Find current finger id
            currentFingerId = Input.GetTouch(0).fingerId;
            
            //Store the touch position
            tempTouchPos = Input.GetTouch(0).position;

            //Set ray in the direction of the touch position
            ray = Camera.main.ScreenPointToRay(tempTouchPos);

            //Choose what to do depending on the touch phase
            //TouchPhase.Began: the finger goes down on the screen
            //TouchPhase.Ended: the finger goes up
            switch (Input.GetTouch(0).phase)
            {
                 //This is the begining of the touch
                case TouchPhase.Began:

                    //Test if a main menu button has been touched
                    if(useMenuButtons == true && Physics.Raycast(ray, out rayHitInfo))
                    {                                        

                        // Stored for the press particles; later raycasts in this phase overwrite
                        // it with the same hit.
                        tempTrans = rayHitInfo.transform;
                        tempString = tempTrans.gameObject.tag;

                        if(tempString == "MM_start")
                        {
                            //Save the current touch finger id
                            buttonPlayFingerId = currentFingerId;
                            // mainMenuTrans is filled by mainMenuLanguage for the active language.
                            // Slots 0–3 are the start, tutorial, costume and settings buttons, and
                            // slots 4–7 are language, reset, credits and back.
                            mainMenuLanguageScript.mainMenuTrans[0].localScale = buttonScaleLarge;                            
                        }

                        if (tempString == "MM_tutorial")
                        {
                            //Save the current touch finger id
                            buttonTutorialFingerId = currentFingerId;
                            mainMenuLanguageScript.mainMenuTrans[1].localScale = buttonScaleLarge;
                        }

                        if (tempString == "MM_costume")
                        {
                            //Save the current touch finger id
                            buttonCostumeFingerId = currentFingerId;
                            mainMenuLanguageScript.mainMenuTrans[2].localScale = buttonScaleLarge;
                        }

                        if (tempString == "MM_settings")
                        {
                            //Save the current touch finger id
                            buttonOptionsFingerId = currentFingerId;
                            mainMenuLanguageScript.mainMenuTrans[3].localScale = buttonScaleLarge;
                        }

                    }

                    //Test if a settings menu button has been touched
                    if (useSettingsButtons == true && Physics.Raycast(ray, out rayHitInfo))
                    {

                        tempTrans = rayHitInfo.transform;
                        tempString = tempTrans.gameObject.tag;

                        if (tempString == "MM_language")
                        {
                            //Save the current touch finger id
                            buttonLanguageFingerId = currentFingerId;
                            mainMenuLanguageScript.mainMenuTrans[4].localScale = buttonScaleLarge;

                        }

                        if (tempString == "MMmusic")
                        {
                            //Save the current touch finger id
                            buttonMusicId = currentFingerId;
                            // Both the off and on label transforms are enlarged, so whichever
                            // label is currently enabled shows the press.
                            mainMenuLanguageScript.musicOnOffTrans[0].localScale = buttonMusicScaleLarge;
                            mainMenuLanguageScript.musicOnOffTrans[1].localScale = buttonMusicScaleLarge;
                        }

                        if (tempString == "MM_reset")
                        {
                            //Save the current touch finger id
                            buttonResetFingerId = currentFingerId;
                            mainMenuLanguageScript.mainMenuTrans[5].localScale = buttonScaleLarge;

                        }

                        if (tempString == "MM_credits")
                        {
                            //Save the current touch finger id
                            buttonCreditsFingerId = currentFingerId;
                            mainMenuLanguageScript.mainMenuTrans[6].localScale = buttonScaleLarge;
                        }

                        if (tempString == "MM_backToMenu")
                        {
                            //Save the current touch finger id
                            buttonBackFingerId = currentFingerId;
                            mainMenuLanguageScript.mainMenuTrans[7].localScale = buttonScaleLarge;

                        }

                    }

                    // Yes and No are tested whenever resetButtonsFreeze is false, independent of
                    // useSettingsButtons. toResetMessage turns useSettingsButtons off while the
                    // message is shown. These two buttons are never rescaled.
                    if(resetButtonsFreeze == false && Physics.Raycast(ray, out rayHitInfo))
                    {
                        
                        tempTrans = rayHitInfo.transform;
                        tempString = tempTrans.gameObject.tag;

                        if (tempString == "MM_resetYes")
                        {
                            //Save the current touch finger id
                            buttonResetYesId = currentFingerId;

                        }

                        if (tempString == "MM_resetNo")
                        {
                            //Save the current touch finger id
                            buttonResetNoId = currentFingerId;

                        }

                    }
                    
                break;

                //This is the end of the touch(when the user puts the finger up)
                case TouchPhase.Ended:

                    //Check that the touch ended on the same button it began on

                    if (useMenuButtons == true)
                    {

                        // Buttons that were never armed hold -1 and are skipped, so one release
                        // can only fire the button that finger armed.
                        if (buttonPlayFingerId == currentFingerId)
                        {

                            //Reset Saved Touch id
                            buttonPlayFingerId = -1;
                            mainMenuLanguageScript.mainMenuTrans[0].localScale = buttonScaleDefault;

                            // The tag must still match at release, so sliding off the button
                            // cancels the press without firing.
                            if (Physics.Raycast(ray, out rayHitInfo) && rayHitInfo.transform.gameObject.tag == "MM_start")
                            {
                                pressParticlesActivate();
                                playButtonAudio();
                                // Disabling the main group first stops a second tap from starting
                                // another action during the fade.
                                colliderEnableDisable("mainMenu", false);
                                levelToLoad = "loadingScreen";
                                musicCONTROL.musicFadeout();
                                // Stores panel 0, so the menu reopens on the main panel the next
                                // time this scene loads.
                                setMenuConfig(0);
                                fadeToBlack();

                            }

                        }

                        if (buttonTutorialFingerId == currentFingerId)
                        {

                            //Reset Saved Touch id
                            buttonTutorialFingerId = -1;
                            mainMenuLanguageScript.mainMenuTrans[1].localScale = buttonScaleDefault;

                            if (Physics.Raycast(ray, out rayHitInfo) && rayHitInfo.transform.gameObject.tag == "MM_tutorial")
                            {
                                pressParticlesActivate();
                                playButtonAudio();
                                colliderEnableDisable("mainMenu", false);
                                levelToLoad = "tutorialLevel";
                                // Any write creates the tutorialComplete key, and the key is all
                                // Start checks. Storing 0 here therefore still stops the reminder
                                // from the next launch.
                                PlayerPrefs.SetInt("tutorialComplete", 0);
                                musicCONTROL.musicFadeout();
                                setMenuConfig(0);
                                fadeToBlack();

                            }

                        }

                        if (buttonCostumeFingerId == currentFingerId)
                        {

                            //Reset Saved Touch id
                            buttonCostumeFingerId = -1;
                            mainMenuLanguageScript.mainMenuTrans[2].localScale = buttonScaleDefault;

                            if (Physics.Raycast(ray, out rayHitInfo) && rayHitInfo.transform.gameObject.tag == "MM_costume")
                            {
                                pressParticlesActivate();
                                playButtonAudio();
                                colliderEnableDisable("mainMenu", false);
                                levelToLoad = "costumeLevel";
                                musicCONTROL.musicFadeout();
                                setMenuConfig(0);
                                fadeToBlack();

                            }

                        }

                        if (buttonOptionsFingerId == currentFingerId)
                        {

                            //Reset Saved Touch id
                            buttonOptionsFingerId = -1;
                            mainMenuLanguageScript.mainMenuTrans[3].localScale = buttonScaleDefault;

                            if (Physics.Raycast(ray, out rayHitInfo) && rayHitInfo.transform.gameObject.tag == "MM_settings")
                            {
                                pressParticlesActivate();
                                playButtonAudio();
                                // The settings group is only enabled by firePuffTimer once the
                                // settings panel has finished arriving, so neither panel responds
                                // mid-slide.
                                toSettingsMenu();
                                colliderEnableDisable("mainMenu", false);

                            }

                        }

                    }

                    if (useSettingsButtons == true)
                    {

                        if (buttonLanguageFingerId == currentFingerId)
                        {

                            //Reset Saved Touch id
                            buttonLanguageFingerId = -1;
                            mainMenuLanguageScript.mainMenuTrans[4].localScale = buttonScaleDefault;

                            if (Physics.Raycast(ray, out rayHitInfo) && rayHitInfo.transform.gameObject.tag == "MM_language")
                            {
                                pressParticlesActivate();
                                playButtonAudio();
                                colliderEnableDisable("settingsMenu", false);
                                levelToLoad = "languageScreen";
                                // Stores panel 1, so coming back from the language screen reopens
                                // the settings panel.
                                setMenuConfig(1);
                                fadeToBlack();

                            }

                        }

                        if (buttonMusicId == currentFingerId)
                        {

                            //Reset Saved Touch id
                            buttonMusicId = -1;
                            mainMenuLanguageScript.musicOnOffTrans[0].localScale = buttonMusicScaleDefault;
                            mainMenuLanguageScript.musicOnOffTrans[1].localScale = buttonMusicScaleDefault;

                            if (Physics.Raycast(ray, out rayHitInfo) && rayHitInfo.transform.gameObject.tag == "MMmusic")
                            {
                                pressParticlesActivate();
                                playButtonAudio();
                                // Swaps the visible on/off label and then the track and volume.
                                // Both started from the musicMaster pref, so they stay in step.
                                mainMenuLanguageScript.changeMusicRenderer();
                                musicCONTROL.musicIndexChange();

                            }

                        }

                        if (buttonResetFingerId == currentFingerId)
                        {

                            //Reset Saved Touch id
                            buttonResetFingerId = -1;
                            mainMenuLanguageScript.mainMenuTrans[5].localScale = buttonScaleDefault;

                            if (Physics.Raycast(ray, out rayHitInfo) && rayHitInfo.transform.gameObject.tag == "MM_reset")
                            {
                                pressParticlesActivate();
                                playButtonAudio();
                                // Only shows the confirmation message; Yes and No start responding
                                // after toResetMessageTimer unfreezes them.
                                toResetMessage();

                            }

                        }

                        if (buttonCreditsFingerId == currentFingerId)
                        {

                            //Reset Saved Touch id
                            buttonCreditsFingerId = -1;
                            mainMenuLanguageScript.mainMenuTrans[6].localScale = buttonScaleDefault;

                            if (Physics.Raycast(ray, out rayHitInfo) && rayHitInfo.transform.gameObject.tag == "MM_credits")
                            {
                                pressParticlesActivate();
                                playButtonAudio();
                                colliderEnableDisable("settingsMenu", false);
                                levelToLoad = "creditLevel";
                                setMenuConfig(1);
                                fadeToBlack();

                            }

                        }

                        if (buttonBackFingerId == currentFingerId)
                        {

                            //Reset Saved Touch id
                            buttonBackFingerId = -1;
                            mainMenuLanguageScript.mainMenuTrans[7].localScale = buttonScaleDefault;

                            if (Physics.Raycast(ray, out rayHitInfo) && rayHitInfo.transform.gameObject.tag == "MM_backToMenu")
                            {
                                pressParticlesActivate();
                                playButtonAudio();
                                backToMenu();
                                colliderEnableDisable("settingsMenu", false);

                            }

                        }

                    }

                    if (resetButtonsFreeze == false)
                    {

                        if (buttonResetYesId == currentFingerId)
                        {

                            //Reset Saved Touch id
                            buttonResetYesId = -1;

                            if (Physics.Raycast(ray, out rayHitInfo) && rayHitInfo.transform.gameObject.tag == "MM_resetYes")
                            {

                                playButtonAudio();
                                pressParticlesResetActivate();
                                // Clears every pref, including the language and checkpoint.
                                // dontSavePrefs then stops startMenuConfig from being written
                                // back, so the next load of this scene takes the first-launch
                                // path.
                                PlayerPrefs.DeleteAll();
                                dontSavePrefs = true;
                                levelToLoad = "languageScreen";

                                //check achievement progress to reset
                                if (Social.localUser.authenticated)
                                {
                                    gameCenterMMBRAIN.resetAchievements();
                                }
                                else
                                {
                                    PlayerPrefs.SetInt("achievementReset", 1);
                                }

                                musicCONTROL.musicFadeout();
                                setMenuConfig(0);
                                fadeToBlack();

                            }

                        }

                        if (buttonResetNoId == currentFingerId)
                        {

                            //Reset Saved Touch id
                            buttonResetNoId = -1;

                            if (Physics.Raycast(ray, out rayHitInfo) && rayHitInfo.transform.gameObject.tag == "MM_resetNo")
                            {
                                // Ignored while a transition runs, but the armed id above has
                                // already been cleared either way.
                                awayResetMessage();
                                pressParticlesResetActivate();

                            }

                        }

                    }

                break;
            }
        }
    }

    /// <summary>
    /// Moves the shared particle rig to the button recorded on Began and plays both systems;
    /// pressPtcs needs at least two entries.
    /// </summary>
    void pressParticlesActivate ()
    {
        pressPtcsTRANS.position = tempTrans.position;
        pressPtcs[0].Play();
        pressPtcs[1].Play();
    }

    /// <summary>
    /// Same placement as pressParticlesActivate, but for the single effect used by the reset
    /// buttons.
    /// </summary>
    void pressParticlesResetActivate()
    {
        pressResetPtcTRANS.position = tempTrans.position;
        pressResetPtc.Play();
    }
    
    /// <summary>
    /// Plays the clip that fades the overlay out. Its timer then parks the overlay off screen and
    /// enables the main group. Only the first-launch path in startConfigLoad calls this.
    /// </summary>
    void fadeToWhite()
    {
        fadeToBlackAnim.Play("fadeToBlack_toWhite");
        StartCoroutine(fadeToWhiteTimer()); 
    }

    void fadeToBlack()
    {
        //if we are not already in the timer, let's run it again!
        //this is to prevent multiple pausing for example
        if (inFadeTimer == false)
        {

            // Brings the overlay back from its parked spot at y = 10 to the origin so the fade is
            // visible.
            fadeToBlackTrans.position = new Vector3(0, 0, 0);

            fadeToBlackAnim.Play("fadeToBlack_toBlack");
            StartCoroutine(fadeToBlackTimer());
        }
    }    

    IEnumerator fadeToWhiteTimer()
    {

        // Waits for the clip's own length, so retiming the animation also retimes when the main
        // buttons unlock.
        yield return new WaitForSeconds(fadeToBlackAnim["fadeToBlack_toWhite"].length);        

        //offscreen
        fadeToBlackTrans.position = new Vector3(0, 10, 0);        
        colliderEnableDisable("mainMenu", true);
    }

    IEnumerator fadeToBlackTimer()
    {

        inFadeTimer = true;

        // Only after the full fade-to-black clip does the save and scene load run.
        yield return new WaitForSeconds(fadeToBlackAnim["fadeToBlack_toBlack"].length);

        // Saves the panel config and flushes prefs at most once; setting the flag afterward makes
        // any later pass skip the save.
        if(dontSavePrefs == false)
        {

            startConfigSave();
            PlayerPrefs.Save();
            dontSavePrefs = true;

        }
        
        // Loads the scene by name, so levelToLoad must be set before fadeToBlack is called.
        Application.LoadLevel(levelToLoad);
        

    }

    /// <summary>
    /// Drops the main panel at 0.2 speed, then firePuffTimer(0) brings the settings panel in and
    /// enables its buttons.
    /// </summary>
    void toSettingsMenu()
    {
        if (inMenuTimer == false)
        {
            MainMenuAnim.Play("MainMenu_dropDown");
            MainMenuAnim["MainMenu_dropDown"].speed = 0.2f;
            StartCoroutine(firePuffTimer(0));
        }

    }

    /// <summary>
    /// Mirror of toSettingsMenu: drops the settings panel, then firePuffTimer(1) brings the main
    /// panel back and enables the main group.
    /// </summary>
    void backToMenu()
    {
        if (inMenuTimer == false)
        {
            SettingsMenuAnim.Play("MainMenu_dropDown");
            SettingsMenuAnim["MainMenu_dropDown"].speed = 0.2f;
            StartCoroutine(firePuffTimer(1));
        }
    }

    /// <summary>
    /// Shows the message renderer and disables the settings group at once; Yes and No unlock after
    /// a short delay.
    /// </summary>
    void toResetMessage()
    {

        if(inMenuTimer == false)
        {

            resetMenuMessage.enabled = true;
            colliderEnableDisable("settingsMenu", false);
            StartCoroutine(toResetMessageTimer());

        }
        
    }

    IEnumerator toResetMessageTimer()
    {

        inMenuTimer = true;

        // For these 0.25 s, inMenuTimer blocks every other transition, and Yes and No stay frozen.
        yield return new WaitForSeconds(0.25f);

        resetButtonsFreeze = false;

        inMenuTimer = false;
    }

    void awayResetMessage()
    {

        if (inMenuTimer == false)
        {

            // Yes and No are frozen before the coroutine starts, so nothing on the message can
            // fire while it animates away.
            resetMessageAnim.Play("MainMenu_dropDown");
            resetMessageAnim["MainMenu_dropDown"].speed = 0.2f;
            resetButtonsFreeze = true;
            StartCoroutine(awayResetMessageTimer());

        }

    }

    IEnumerator awayResetMessageTimer()
    {

        inMenuTimer = true;

        yield return new WaitForSeconds(0.8f);

        resetMessageFirePuff[0].Play();
        resetMessageFirePuff[1].Play();
        playFirePuffAudio();

        yield return new WaitForSeconds(0.25f);

        // Stopping, rewinding and zeroing the position return the message to its starting pose, so
        // it can be shown again.
        resetMessageAnim.Stop();
        resetMessageAnim.Rewind("MainMenu_dropDown");
        resetMessageTrans.localPosition = new Vector3(0, 0, 0);

        // Hands touches back to the settings panel, which stayed in place behind the message.
        colliderEnableDisable("settingsMenu", true);
        resetMenuMessage.enabled = false;

        inMenuTimer = false;
    }

    /// <summary>
    /// The sequence waits 0.8 s while the old panel drops, plays the puff and its sound, waits 0.25
    /// s more, then plays the arriving panel's clip at 0.65 speed. It waits for that clip's length
    /// before enabling its group. For example, a 1 s clip gives 0.8 + 0.25 + 1 = 2.05 s before the
    /// new buttons respond.
    /// </summary>
    IEnumerator firePuffTimer(int menuChoose)
    {

        inMenuTimer = true;

        yield return new WaitForSeconds(0.8f);

        // Clear before Play restarts a puff that may still be emitting from a previous transition.
        firePuff.Clear();
        firePuff.Play();
        sparksPuff.Play();
        playFirePuffAudio();

        yield return new WaitForSeconds(0.25f);

        switch(menuChoose)
        {

            //toSettings
            case 0:
                SettingsMenuAnim.Play("MainMenu_sideArrive");
                SettingsMenuAnim["MainMenu_sideArrive"].speed = 0.65f;
                yield return new WaitForSeconds(SettingsMenuAnim["MainMenu_sideArrive"].length);

                colliderEnableDisable("settingsMenu", true);
            break;

            //toMenu
            case 1:
                MainMenuAnim.Play("MainMenu_sideArrive");
                MainMenuAnim["MainMenu_sideArrive"].speed = 0.65f;
                yield return new WaitForSeconds(MainMenuAnim["MainMenu_sideArrive"].length);
                colliderEnableDisable("mainMenu", true);
            break;

        }

        inMenuTimer = false;
    }

    /// <summary>
    /// Only flips useMenuButtons or useSettingsButtons; no component is changed. Any other menuType
    /// string does nothing.
    /// </summary>
    void colliderEnableDisable(string menuType, bool enableDisable)
    {

        switch (menuType)
        {

            case "mainMenu":
                useMenuButtons = enableDisable;
            break;
            case "settingsMenu":
                useSettingsButtons = enableDisable;
                    break;

        }

    }

    void playButtonAudio()
    {

        // Shares the single AudioSource with playFirePuffAudio, so either sound cuts off the other
        // if it is still playing.
        audio.clip = buttonPressAudioClip;
        audio.volume = 0.4f;
        audio.Play();

    }

    void playFirePuffAudio()
    {

        audio.clip = firePuffAudioClip;
        audio.volume = 0.1f;
        audio.Play();

    }

    void analyzeProgressReport(bool isSuccess)
    {

        if (isSuccess)
        {
        }

    }

    void startConfigSave()
    {

        // Called only from fadeToBlackTimer, just before PlayerPrefs.Save.
        PlayerPrefs.SetInt("startMenuConfig", menuConfigInt);

    }

    void startConfigLoad()
    {

        // A missing key means first launch. The main panel is shown and faded in from black, and
        // its buttons are enabled only when the fade ends.
        if (PlayerPrefs.HasKey("startMenuConfig") == false)
        {
            PlayerPrefs.SetInt("startMenuConfig", 0);
            setMenuConfig(0);
            menuDefaultConfig();
            fadeToWhite();
        }
        else
        {

            // An existing key applies its saved panel immediately and enables the matching group
            // without a fade. Any nonzero value is treated as the settings panel.
            if(PlayerPrefs.GetInt("startMenuConfig") == 0)
            {

                setMenuConfig(0);
                menuDefaultConfig();
                colliderEnableDisable("mainMenu", true);
                colliderEnableDisable("settingsMenu", false);

            }else
            {
                setMenuConfig(1);
                menuSettingsConfig();
                colliderEnableDisable("mainMenu", false);
                colliderEnableDisable("settingsMenu", true);
            }

            
        }

    }

    void setMenuConfig (int configIndex)
    {

        // Only records the value; positioning is done by menuDefaultConfig or menuSettingsConfig.
        menuConfigInt = configIndex;

    }

    void menuDefaultConfig()
    {
        // Slot 0 is the main panel and slot 1 the settings panel. The active one sits at the
        // origin and the other 4.9 units to the left.
        menuParentTrans[0].localPosition = new Vector3(0, 0, 0);
        menuParentTrans[1].localPosition = new Vector3(-4.9f, 0, 0);
    }

    void menuSettingsConfig()
    {
        menuParentTrans[1].localPosition = new Vector3(0, 0, 0);
        menuParentTrans[0].localPosition = new Vector3(-4.9f, 0, 0);
    }

}
