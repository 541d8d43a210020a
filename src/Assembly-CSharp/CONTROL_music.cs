/*
 * Plays a track chosen by the musicMaster pref, fades it out on request, and pauses or resumes it.
 * Index 0 plays at ambientVolume and any other index at musicVolume. In the main menu, musicOffGui
 * fades on for index 0 and off otherwise. musicIndexChange toggles between 0 and 1, restarts the
 * clip and stores the choice in musicMaster. The fadeout lowers the volume by a fixed step each
 * frame from the level captured in Start.
 */
using UnityEngine;

public class CONTROL_music : MonoBehaviour {

    public AudioClip[] musicFile;
    AudioSource musicAudio;

    public bool isForMusic;
    int musicIndex;

    public bool inMainMenu;

    public touchFunctions_GUITEXT musicOffGui;

    public float ambientVolume = 0.4f;
    public float musicVolume = 0.3f;

    // Use this for initialization
    void Start () {

        musicAudio = audio;

        //this is for initial main menu music choice
        if (isForMusic)
        {
            if (PlayerPrefs.HasKey("musicMaster") == false)
            {
                PlayerPrefs.SetInt("musicMaster", 1);
            }

            // Only objects with isForMusic set read the pref and start playback here; others keep
            // their inspector clip and volume.
            musicIndex = PlayerPrefs.GetInt("musicMaster");

            musicDecider();
        }

        //music setup!
        initialVolume = musicAudio.volume;
        currentVolume = initialVolume;
    }

    //music fadeout
    bool fadeoutMusic;

    float initialVolume;
    float currentVolume;

    void Update()
    {

        if (fadeoutMusic)
        {
           // The fade is per frame, not per second. At 60 fps, a volume of 0.3 takes about 30
           // frames, roughly 0.5 s.
           musicAudio.volume =  decreaseVolume();
        }

    }

    /// <summary>
    /// Index 0 becomes 1, and any other value becomes 0, so after a toggle the index is always 0 or
    /// 1.
    /// </summary>
    public void musicIndexChange()
    {

        //mainmenu users
        if (musicIndex == 0)
        {
            //if not 1 in main
            musicIndex = 1;
            musicAudio.volume = musicVolume;

            if (inMainMenu == false)
            { }
            else
            if (inMainMenu == true)
            {
                mainMenuMusicGuiOff();
            }


        }
        else
        {
            //if 1 or other number in main
            musicIndex = 0;
            musicAudio.volume = ambientVolume;

            if (inMainMenu == false)
            { }
            else
            if (inMainMenu == true)
            {
                mainMenuMusicGuiOn();
            }

        }

        // The clip restarts from the beginning after every toggle.
        musicAudio.clip = musicFile[musicIndex];
        musicAudio.Play();

        //for all other in game music
        PlayerPrefs.SetInt("musicMaster", musicIndex);

    }

    void mainMenuMusicGuiOff()
    {
        musicOffGui.fadeOff();

    }

    void mainMenuMusicGuiOn()
    {
        musicOffGui.fadeOn();

    }

    void musicDecider()
    {

        musicAudio.clip = musicFile[musicIndex];
        volumeDecider();
        musicAudio.Play();

    }

    void volumeDecider()
    {

        //mainmenu users
        if (musicIndex == 0)
        {
            //if index 0
            musicAudio.volume = ambientVolume;
            
            if (inMainMenu == false)
            { }
            else
            if (inMainMenu == true)
            {
                mainMenuMusicGuiOn();
            }

        }
        else
        {
            //if other number in main
            musicAudio.volume = musicVolume;

            if (inMainMenu == false)
            { }
            else
            if (inMainMenu == true)
            {
                mainMenuMusicGuiOff();
            }

        }

        
    }

    public void musicFadeout()
    {

        fadeoutMusic = true;
    }

    float decreaseVolume()
    {

        // Once currentVolume reaches zero or below, the flag clears and the same value is
        // returned, so later frames no longer change the volume.
        if (currentVolume > 0)
        {
            currentVolume -= 0.01f;
            return currentVolume;
        }
        else
        {
            //stop now!
            fadeoutMusic = false;
        }

        return currentVolume;
    }

    public void musicPause(bool pauseOn)
    {

        if (pauseOn)
        {
            musicAudio.Pause();
        }
        else
        {
            musicAudio.Play();
        }

    }

}
