/*
 * Shows the main-menu labels for the language stored in selectedLanguage, which is 0, 1 or 2 and
 * reads as 0 when the key is absent. It publishes that language's transforms through
 * mainMenuTrans, which BRAIN_mainMenuTouch scales on press. It also gives the touch script the
 * matching reset-message renderer. It sets up the two music labels, enables the one indexed by
 * musicMaster, and changeMusicRenderer swaps them.
 */
using UnityEngine;

public class mainMenuLanguage : MonoBehaviour {

    public Renderer[] mainMenuEN;
    public Renderer[] mainMenuFR;
    public Renderer[] mainMenuDE;

    public Transform[] mainMenuTransEN;
    public Transform[] mainMenuTransFR;
    public Transform[] mainMenuTransDE;

    /// <summary>
    /// Has a fixed size of 8. The language loop fills as many slots as the chosen language has
    /// renderers, in the same order as that language's transform array.
    /// </summary>
    public Transform[] mainMenuTrans = new Transform[8];

    public Renderer[] resetMenuENFRDE;

    public BRAIN_mainMenuTouch mainMenuTouchBRAIN;

    public int languageIndex;
    public int musicIndex;

    public Renderer[] musicOnENFRDE;
    public Renderer[] musicOffENFRDE;

    public Renderer[] musicOnOffRenderer = new Renderer[2];
    public Transform[] musicOnOffTrans = new Transform[2];

    // Use this for initialization
    void Start () {

        languageIndex = PlayerPrefs.GetInt("selectedLanguage");
        languageSetup();

        if (PlayerPrefs.HasKey("musicMaster") == false)
        {
            PlayerPrefs.SetInt("musicMaster", 1);
        }
        musicIndex = PlayerPrefs.GetInt("musicMaster");

        musicIndexPref(musicIndex);

    }
	
	// Update is called once per frame
	void Update () {
	
	}

    void languageSetup()
    {

        switch (languageIndex)
        {

            case 0:
                for (int i = 0; i < mainMenuEN.Length; i++) {
                    mainMenuEN[i].enabled = true;
                    mainMenuTrans[i] = mainMenuTransEN[i];
                }
                break;

            case 1:
                for (int i = 0; i < mainMenuFR.Length; i++)
                {
                    mainMenuFR[i].enabled = true;
                    mainMenuTrans[i] = mainMenuTransFR[i];
                }
                break;

            case 2:
                for (int i = 0; i < mainMenuDE.Length; i++)
                {
                    mainMenuDE[i].enabled = true;
                    mainMenuTrans[i] = mainMenuTransDE[i];
                }
                break;
        }


        // Indexed directly by languageIndex, so resetMenuENFRDE must follow the same 0–2 order as
        // the switch cases.
        mainMenuTouchBRAIN.resetMenuMessage = resetMenuENFRDE[languageIndex];

    }

    public void musicIndexPref(int musicPrefIndex) {

        // Slot 0 holds the off label and slot 1 the on label, so musicMaster 1 shows the on label
        // and 0 shows the off label.
        musicOnOffRenderer[0] = musicOffENFRDE[languageIndex];
        musicOnOffRenderer[1] = musicOnENFRDE[languageIndex];

        musicOnOffTrans[0] = musicOnOffRenderer[0].transform;
        musicOnOffTrans[1] = musicOnOffRenderer[1].transform;
        
        // Only the stored index is enabled here; the other label keeps its current enabled state.
        musicOnOffRenderer[musicPrefIndex].enabled = true;

    }

    public void changeMusicRenderer()
    {

        // Swaps the two labels. The result depends only on slot 0's current state, so each call
        // flips the visible one.
        if (musicOnOffRenderer[0].enabled)
        {
            musicOnOffRenderer[0].enabled = false;
            musicOnOffRenderer[1].enabled = true;
        }
        else
        {
            musicOnOffRenderer[1].enabled = false;
            musicOnOffRenderer[0].enabled = true;
        }

    }
}
