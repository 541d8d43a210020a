/*
 * Runs the end-of-level egg stats screen. It reads the level's egg counts from PlayerPrefs and
 * decides whether the door key (at least a third of the eggs) and the costume (all eggs) are
 * unlocked, then saves the outcome. It then counts the eggs up on screen, plays effects for
 * anything newly unlocked, and offers continue, costume or retry buttons that fade to black and
 * load a scene. Input runs through either a touch script or a controller script; a coroutine polls
 * joysticks every second and swaps between them, reapplying the selected button through
 * cacheInputIndex.
 */
using UnityEngine;
using System.Collections;

public class BRAIN_statsScreen : MonoBehaviour
{
    private AudioSource meinAudio;
    private string levelToLoad;
    private string eggStatsLevelName;
    private int collectedEggCount;
    private int maxEggCount;
    public ParticleSystem[] unlockPtcs;
    private bool costumeUnlocked;
    private int languageIndex;
    private bool keyUnlocked;
    public AudioClip eggPopAudioClip;
    public AudioClip newDoorAudioClip;
    public AudioClip newCostumeAudioClip;
    public CONTROL_music musicCONTROL;
    private int keyUnlockedInt;
    private int keyPreUnlockedInt;
    private int costumeUnlockedInt;
    private int costumePreUnlockedInt;
    public CONTROL_fadeToBlack fadeToBlackCONTROL;
    public touchFunctions_GUITEXTURE continueTouchFuncs;
    public touchFunctions_GUITEXTURE costumeTouchFuncs;
    public touchFunctions_GUITEXTURE retryTouchFuncs;
    public touchFunctions_GUITEXTURE newHatFuncs;
    public touchFunctions_GUITEXTURE newDoorFuncs;
    public touchFunctions_GUITEXT continueText;
    public touchFunctions_GUITEXT costumeText;
    public touchFunctions_GUITEXT retryText;
    public touchFunctions_GUITEXT eggTitleText;
    public touchFunctions_GUITEXT eggStatTextFuncs;
    public Texture2D[] newHatTextures;
    public Texture2D[] newDoorTextures;
    public input_touch_eggStatsScreen touchInputScript;
    public input_mfi_eggStatsScreen mfiInputScript;
    public pickwalk_eggStatsScreen eggStatsPickwalk;
    /// <summary>
    /// Records which input script is active; mfiConnectionCheck compares it with joystickDetected
    /// to spot a change.
    /// </summary>
    private bool joystickConnected;
    public int connectedJoysticks;
    /// <summary>
    /// Button that mfiInputMenuSetup highlights for a controller: 0 costume, 1 continue, 2 retry.
    /// </summary>
    private int buttonConfigIndex;
    /// <summary>
    /// 0 while touch input is active, 1 while a controller is.
    /// </summary>
    private int inputIndex;
    private int cachedTouchInputIndex;
    private int cachedMfiInputIndex;
    /// <summary>
    /// Last button mode applied, reused to restore the same mode when input switches between touch
    /// and controller.
    /// </summary>
    private int cacheInputIndex;
    public Font russianFont;
    /// <summary>
    /// Chooses the mode decideInputMode applies: 0 costume, 1 continue, any other value retry.
    /// </summary>
    private int noRetryIndex;
    private bool joystickDetected;

    // Use this for initialization
    void Awake()
    {
        meinAudio = audio;
    }

    // Use this for initialization
    void Start()
    {
        languageIndex = PlayerPrefs.GetInt("selectedLanguage");
        textLanguageSetup();

        eggStatsLevelName = PlayerPrefs.GetString("statsScreenLevelName");
        // Drops the last character of the stored scene name to get the key prefix for this level's
        // stats; retryOnTouchUpHit appends A to the prefix to form the checkpoint. An empty stored
        // name makes Remove throw.
        eggStatsLevelName = eggStatsLevelName.Remove(eggStatsLevelName.Length - 1);

        collectedEggCount = PlayerPrefs.GetInt(eggStatsLevelName +"EggCount");
        maxEggCount = PlayerPrefs.GetInt(eggStatsLevelName +"MaxEggCount");
        // Makes sure the global costume counter key exists before it is incremented below.
        if (PlayerPrefs.HasKey("unlockedCostumeNum") == false)
        {
            PlayerPrefs.SetInt("unlockedCostumeNum", 0);
        }

        // The Pre values hold what earlier visits stored, so an unlock counts as new only when its
        // stored value is 0.
        if (PlayerPrefs.HasKey(eggStatsLevelName + "keyCompleted"))
        {
            keyPreUnlockedInt = PlayerPrefs.GetInt(eggStatsLevelName + "keyCompleted");
        }
        else
        {
            keyPreUnlockedInt = 0;
        }

        if (PlayerPrefs.HasKey(eggStatsLevelName + "costumeUnlocked"))
        {
            costumePreUnlockedInt = PlayerPrefs.GetInt(eggStatsLevelName + "costumeUnlocked");
        }
        else
        {
            costumePreUnlockedInt = 0;
        }

        // The key needs at least a third of the eggs: with 12 eggs the threshold is 3.96, so 4 are
        // needed. With maxEggCount 0, both this test and the all-eggs test pass.
        if(collectedEggCount>=getEggPercentage())
        {
            keyUnlockedInt = 1;
        }
        else
        {
            keyUnlockedInt = 0;
        }

        if(collectedEggCount==maxEggCount)
        {
            costumeUnlockedInt = 1;
        }
        else
        {
            costumeUnlockedInt = 0;
        }

        // A new key sets the global doorKey flag and is revealed later by the counter; a key from
        // an earlier visit enables continue now, and no key enables retry.
        if (keyUnlockedInt == 1)
        {
            if (keyPreUnlockedInt == 0)
            {
                PlayerPrefs.SetInt("doorKey", 1);

                keyUnlocked = true;
            }
            else
            {
                continueButtonEnable();
                noRetryIndex = 1;

                buttonConfigIndex = 1;
                setCacheInputIndex(1);
            }
        }
        else
        {
            retryButtonEnable();
            noRetryIndex = 2;

            buttonConfigIndex = 2;
            setCacheInputIndex(2);
        }

        // A new costume raises the global costume count once. A costume from an earlier visit
        // enables its button now and, since this runs after the key branch, its index overrides
        // continue.
        if (costumeUnlockedInt == 1)
        {
            if (costumePreUnlockedInt == 0)
            {
                PlayerPrefs.SetInt("unlockedCostumeNum", PlayerPrefs.GetInt("unlockedCostumeNum") + 1);
                costumeUnlocked = true;
            }
            else
            {
                costumeButtonEnable();
                noRetryIndex = 0;

                buttonConfigIndex = 0;
                setCacheInputIndex(0);
            }
        }

        // Store this visit's results, which the next visit reads as the earlier state.
        PlayerPrefs.SetInt(eggStatsLevelName + "costumeUnlocked", costumeUnlockedInt);
        PlayerPrefs.SetInt(eggStatsLevelName + "keyCompleted", keyUnlockedInt);

        // Everything is saved before the egg count animation starts, and the saved checkpoint is
        // reset to the door room.
        PlayerPrefs.SetInt(eggStatsLevelName + "Completed", 0);
        PlayerPrefs.SetString("savedCheckPoint", "doorRoomLevel1");
        PlayerPrefs.Save();
        // Shows only the total at first; collectedEggsCounter fills in the count.
        eggStatTextFuncs.setNewText("/" + maxEggCount.ToString());

        // For new unlocks the controller highlight goes to costume when both are new or only the
        // costume is, and to continue when only the key is new.
        if (costumeUnlocked && keyUnlocked)
        {
            buttonConfigIndex = 0;
        }
        else
        {
            if (costumeUnlocked)
            {
                buttonConfigIndex = 0;
            }
            if (keyUnlocked)
            {
                buttonConfigIndex = 1;
            }
        }

        StartCoroutine(collectedEggsCounter());
        fadeToBlackCONTROL.fadeToWhite();
        // Hides the fade overlay 1.5 s later, after the fade to white has run.
        Invoke("disableFadeGui", 1.5f);

        initialInputSetup();
    }

    /// <summary>
    /// Picks touch or controller input from the first joystick name: no names, or an empty first
    /// name, means touch.
    /// </summary>
    void initialInputSetup()
    {
        inputIndex = Input.GetJoystickNames().Length;
        if (inputIndex > 0)
        {
            if (Input.GetJoystickNames()[0] == string.Empty)
            {
                inputIndex = 0;
            }
            else
            {
                inputIndex = 1;
            }
        }

        switch (inputIndex)
        {
            case 0:
                touchScriptEnable();
                joystickConnected = false;
                break;
            case 1:
                mfiScriptEnable();
                mfiInputMenuSetup();
                joystickConnected = true;
                break;
            default:
                break;
        }
        // The check keeps running for the life of the screen.
        StartCoroutine(mfiConnectionCheck());
    }

    /// <summary>
    /// Polls once a second. Scripts are swapped only when detection differs from joystickConnected,
    /// and each swap reapplies the cached button mode so the selection carries over.
    /// </summary>
    IEnumerator mfiConnectionCheck()
    {
        while (true)
        {
            connectedJoysticks = Input.GetJoystickNames().Length;
            if (connectedJoysticks > 0)
            {
                if (Input.GetJoystickNames()[0] == string.Empty)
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

            if (joystickDetected)
            {
                if (joystickConnected)
                {
                    //do nothing
                }
                else
                {
                    joystickConnected = true;
                    inputIndex = 1;
                    touchScriptDisable();
                    mfiScriptEnable();
                    mfiInputMenuSetup();
                    mfiInputScript.eggStatsMenuModeEdit(cacheInputIndex);
                    decideInputMode();
                }
            }
            else
            {
                if (joystickConnected)
                {
                    joystickConnected = false;
                    inputIndex = 0;
                    mfiScriptDisable();
                    mfiInputUnload();
                    touchScriptEnable();
                    touchInputScript.setTouchInputMode(cacheInputIndex);
                    decideInputMode();
                }
            }
            yield return new WaitForSeconds(1f);
        }
    }

    void mfiInputUnload()
    {
        // Clears every controller highlight before touch input takes over.
        continueOnTouchUp();
        costumeOnTouchUp();
        retryOnTouchUp();
    }

    /// <summary>
    /// Highlights the button for buttonConfigIndex; the retry case sets no default pickwalk button.
    /// </summary>
    void mfiInputMenuSetup()
    {
        switch (buttonConfigIndex)
        {
            case 0:
                eggStatsPickwalk.setDefaultActiveButton(0);
                costumeOnTouchDown();
                break;
            case 1:
                continueOnTouchDown();
                eggStatsPickwalk.setDefaultActiveButton(1);
                break;
            case 2:
                retryOnTouchDown();
                break;
            default:
                break;
        }
    }

    void mfiScriptEnable()
    {
        mfiInputScript.enabled = true;
    }
    void mfiScriptDisable()
    {
        mfiInputScript.enabled = false;
    }

    void touchScriptEnable()
    {
        touchInputScript.enabled = true;
    }

    void touchScriptDisable()
    {
        touchInputScript.enabled = false;
    }

    void disableFadeGui()
    {
        fadeToBlackCONTROL.hideFadeGuiTexture();
        fadeToBlackCONTROL.fadePositionAway();
    }

    void enableFadeGui()
    {
        fadeToBlackCONTROL.showFadeGuiTexture();
        fadeToBlackCONTROL.fadePositionHome();
    }

    float getEggPercentage()
    {
        // Returns 33 % of the total as a float, so a fractional threshold rounds the needed count
        // up when compared with whole eggs.
        return (maxEggCount / 100f * 33f);
    }

    /// <summary>
    /// Applies the input mode one second after the count ends, by which time the unlock branches
    /// have set noRetryIndex.
    /// </summary>
    IEnumerator buttonDecideTimer()
    {
        yield return new WaitForSeconds(1f);
        decideInputMode();
    }

    void decideInputMode()
    {
        switch (noRetryIndex)
        {
            case 0:
                costumeButtonInputMode();
                break;
            case 1:
                continueButtonInputMode();
                break;
            default:
                retryButtonInputMode();
                break;
        }
    }

    void costumeButtonEnable()
    {
        costumeText.fadeOn();
        costumeTouchFuncs.fadeOn();
    }

    /// <summary>
    /// Each InputMode method points the active touch or controller script at the same button index
    /// and caches it; the controller path also highlights that button.
    /// </summary>
    void costumeButtonInputMode()
    {
        switch (inputIndex)
        {
            case 0:
                touchInputScript.setTouchInputMode(0);
                break;
            case 1:
                mfiInputScript.eggStatsMenuModeEdit(0);
                costumeOnTouchDown();
                break;
            default:
                break;
        }
        setCacheInputIndex(0);
    }

    void continueButtonEnable()
    {
        continueText.fadeOn();
        continueTouchFuncs.fadeOn();
    }

    void continueButtonInputMode()
    {
        switch (inputIndex)
        {
            case 0:
                touchInputScript.setTouchInputMode(1);
                break;
            case 1:
                mfiInputScript.eggStatsMenuModeEdit(1);
                continueOnTouchDown();
                break;
            default:
                break;
        }
        setCacheInputIndex(1);
    }

    void retryButtonEnable()
    {
        retryText.fadeOn();
        retryTouchFuncs.fadeOn();
    }

    void retryButtonInputMode()
    {
        switch (inputIndex)
        {
            case 0:
                touchInputScript.setTouchInputMode(2);
                break;
            case 1:
                mfiInputScript.eggStatsMenuModeEdit(2);
                break;
            default:
                break;
        }
        setCacheInputIndex(2);
    }
    
    /// <summary>
    /// Plays costume particles 0 and 1, 0.2 s apart, then enables the costume button.
    /// keyUnlockTimer uses indices 2 and 3, so unlockPtcs needs at least four entries.
    /// </summary>
    IEnumerator costumeUnlockTimer()
    {
        yield return new WaitForSeconds(0.2f);
        unlockPtcs[0].Play();
        newCostumeUnlockAudio();
        newHatFuncs.fadeOn();
        yield return new WaitForSeconds(0.2f);
        unlockPtcs[1].Play();
        newCostumeUnlockAudio();
        
        costumeButtonEnable();
    }

    IEnumerator keyUnlockTimer()
    {
        yield return new WaitForSeconds(0.2f);
        unlockPtcs[2].Play();
        newKeyUnlockAudio();
        newDoorFuncs.fadeOn();
        yield return new WaitForSeconds(0.2f);
        unlockPtcs[3].Play();
        newKeyUnlockAudio();

        continueButtonEnable();
    }

    IEnumerator collectedEggsCounter()
    {
        // Steps from 0 up to collectedEggCount inclusive, one tick every 0.075 s: 20 eggs take 21
        // ticks, about 1.6 s, each with a tick sound.
        for (int egg = 0; egg < collectedEggCount+1; egg++)
        {
            yield return new WaitForSeconds(0.075f);
            eggStatTextFuncs.setNewText(egg +"/"+maxEggCount);
            meinAudio.Play();
        }
        // When both are new, focus goes to costume; when only the key is new, noRetryIndex ends as
        // 1.
        if (costumeUnlocked && keyUnlocked)
        {
            StartCoroutine(unlockAllTimer());
            noRetryIndex = 0;
        }
        else
        {
            if (costumeUnlocked)
            {
                StartCoroutine(costumeUnlockTimer());
                noRetryIndex = 0;
            }
            if (keyUnlocked)
            {
                StartCoroutine(keyUnlockTimer());
                noRetryIndex = 1;
            }
        }
        StartCoroutine(buttonDecideTimer());
    }

    /// <summary>
    /// Costume effects start half a second after the key effects, once the key sequence's 0.4 s of
    /// steps has run.
    /// </summary>
    IEnumerator unlockAllTimer()
    {
        StartCoroutine(keyUnlockTimer());
        yield return new WaitForSeconds(0.5f);
        StartCoroutine(costumeUnlockTimer());
    }

    /// <summary>
    /// Callers set levelToLoad first; the scene loads 1.5 s after the fade starts.
    /// </summary>
    void fadeToBlack()
    {
        enableFadeGui();
        fadeToBlackCONTROL.fadeToBlack();
        Invoke("exitCurrentLevel",1.5f);
    }

    void exitCurrentLevel()
    {
        Application.LoadLevel(levelToLoad);
    }

    void newCostumeUnlockAudio()
    {
        // Volume is set back to 1 before each unlock sound; the same AudioSource also plays the
        // egg tick.
        changeAudioVolume(1f);
        meinAudio.clip = newCostumeAudioClip;
        meinAudio.Play();
    }

    void newKeyUnlockAudio()
    {
        changeAudioVolume(1f);
        meinAudio.clip = newDoorAudioClip;
        meinAudio.Play();
    }

    void changeAudioVolume(float vol)
    {
        meinAudio.volume = vol;
    }

    /// <summary>
    /// The OnTouchDown and OnTouchUp methods only change highlight colour and scale; the
    /// OnTouchUpHit methods carry out the action.
    /// </summary>
    public void continueOnTouchDown()
    {
        continueText.guiTextSelectCol();
        continueTouchFuncs.onTouchDownScale();
    }

    public void continueOnTouchUp()
    {
        continueText.guiTextDefaultCol();
        continueTouchFuncs.onTouchUpScale();
    }

    public void continueOnTouchUpHit()
    {
        levelToLoad = "doorRoomLevel1";
        fadeToBlack();
        musicCONTROL.musicFadeout();
    }

    public void costumeOnTouchDown()
    {
        costumeText.guiTextSelectCol();
        costumeTouchFuncs.onTouchDownScale();
    }

    public void costumeOnTouchUp()
    {
        costumeText.guiTextDefaultCol();
        costumeTouchFuncs.onTouchUpScale();
    }

    public void costumeOnTouchUpHit()
    {
        // Sets useContinueButton before loading the costume scene.
        PlayerPrefs.SetInt("useContinueButton", 1);
        PlayerPrefs.Save();
        levelToLoad = "costumeLevel";
        fadeToBlack();
        musicCONTROL.musicFadeout();
    }

    public void retryOnTouchDown()
    {
        retryText.guiTextSelectCol();
        retryTouchFuncs.onTouchDownScale();
    }

    public void retryOnTouchUp()
    {
        retryText.guiTextDefaultCol();
        retryTouchFuncs.onTouchUpScale();
    }

    public void retryOnTouchUpHit()
    {
        // Restarts at the level's A checkpoint by way of the loading screen.
        PlayerPrefs.SetString("savedCheckPoint",eggStatsLevelName+"A");
        PlayerPrefs.Save();
        levelToLoad = "loadingScreen";
        fadeToBlack();
        musicCONTROL.musicFadeout();
    }

    /// <summary>
    /// languageIndex 0 to 9 selects the text language, and several languages also resize button
    /// textures or text. An index outside that range changes no text, but the hat and door texture
    /// arrays are still indexed by it, so each needs an entry for every index in use.
    /// </summary>
    void textLanguageSetup()
    {
        switch(languageIndex)
        {
            case 0:
                continueText.languageEnglish();
                costumeText.languageEnglish();
                retryText.languageEnglish();
                eggTitleText.languageEnglish();

                break;
            case 1:
                continueText.languageFrench();
                costumeText.languageFrench();
                retryText.languageFrench();
                eggTitleText.languageFrench();

                break;
            case 2:
                continueText.languageGerman();
                costumeText.languageGerman();
                retryText.languageGerman();
                retryTouchFuncs.guiTextureLocalScale(new Vector3(0.3197554f, 0.1875528f, 0.1822179f));
                retryTouchFuncs.recacheScaleValues();
                eggTitleText.languageGerman();
                break;
            case 3:
                continueText.languageSpanish();
                costumeText.languageSpanish();
                retryText.languageSpanish();
                eggTitleText.languageSpanish();
                break;
            case 4:
                continueText.languageItalian();
                costumeText.languageItalian();
                retryText.languageItalian();
                eggTitleText.languageItalian();
                break;
            case 5:
                continueText.languagePortuguese();
                costumeText.languagePortuguese();
                retryText.languagePortuguese();
                retryTouchFuncs.guiTextureLocalScale(new Vector3(0.4165462f, 0.1901894f, 0.1875528f));
                retryTouchFuncs.recacheScaleValues();
                eggTitleText.languagePortuguese();
                break;
            case 6:
                continueText.languageRussian();
                continueText.switchFont(russianFont);
                continueTouchFuncs.guiTextureLocalScale(new Vector3(0.3254867f, 0.1607262f, 0.1822179f));
                continueTouchFuncs.recacheScaleValues();

                costumeText.languageRussian();
                costumeText.switchFont(russianFont);
                costumeTouchFuncs.guiTextureLocalScale(new Vector3(0.3507433f, 0.1755873f, 0.1895066f));
                costumeTouchFuncs.recacheScaleValues();

                retryText.languageRussian();
                retryText.switchFont(russianFont);
                retryTouchFuncs.guiTextureLocalScale(new Vector3(0.2645467f, 0.1607262f, 0.1822179f));
                retryTouchFuncs.recacheScaleValues();

                eggTitleText.languageRussian();
                eggTitleText.switchFont(russianFont);
                break;
            case 7:
                continueText.languageChinese();
                continueText.guiTextScaleLocal(new Vector3(0.1511409f, 0.1511409f, 0.1511409f));
                costumeText.languageChinese();
                costumeText.guiTextScaleLocal(new Vector3(0.1511409f, 0.1511409f, 0.1511409f));
                retryText.languageChinese();
                retryText.guiTextScaleLocal(new Vector3(0.1511409f, 0.1511409f, 0.1511409f));
                eggTitleText.languageChinese();
                break;
            case 8:
                continueText.languageJapanese();
                continueText.guiTextScaleLocal(new Vector3(0.1354808f, 0.1354808f, 0.1354808f));
                costumeText.languageJapanese();
                costumeText.guiTextScaleLocal(new Vector3(0.1354808f, 0.1354808f, 0.1354808f));
                costumeTouchFuncs.guiTextureLocalScale(new Vector3(0.3434508f, 0.1755873f, 0.1822179f));
                costumeTouchFuncs.recacheScaleValues();
                retryText.languageJapanese();
                retryText.guiTextScaleLocal(new Vector3(0.1095699f, 0.1095699f, 0.1095699f));
                retryTouchFuncs.guiTextureLocalScale(new Vector3(0.4063861f, 0.1607262f, 0.1822179f));
                retryTouchFuncs.recacheScaleValues();
                eggTitleText.languageJapanese();
                break;
            case 9:
                continueText.languageKorean();
                continueText.guiTextScaleLocal(new Vector3(0.1511409f, 0.1511409f, 0.1511409f));
                costumeText.languageKorean();
                costumeText.guiTextScaleLocal(new Vector3(0.1511409f, 0.1511409f, 0.1511409f));
                retryText.languageKorean();
                retryText.guiTextScaleLocal(new Vector3(0.1500423f, 0.1500423f, 0.1500423f));
                eggTitleText.languageKorean();
                break;
            default:
                break;
        }
        newHatFuncs.changeGuiTexture(newHatTextures[languageIndex]);
        newDoorFuncs.changeGuiTexture(newDoorTextures[languageIndex]);
    }

    void setCacheInputIndex(int inputCache)
    {
        cacheInputIndex = inputCache;
    }
}
