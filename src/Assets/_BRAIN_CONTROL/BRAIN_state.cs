/*
 * Drives level flow and pausing. Awake derives the base name and the next level from the loaded
 * scene's final letter, stepping A to B to C to D and sending D to "statsScreen", and passes the
 * names to the eggs and health components. Pausing zeroes Time.timeScale and pauses the three
 * music nodes. Every level change goes through exitLoad, which shows the fade, fades out the music
 * and loads the target 1.5 s later through exitTimer, where toFinalLevel and theEnd override the
 * target.
 */
using UnityEngine;

using System.Collections;

public class BRAIN_state : MonoBehaviour {
	
	public bool isPaused;
	
	private BRAIN_eggs eggsBRAIN;
	private BRAIN_health healthBRAIN;
	private BRAIN_guiHudTouch guiDisplay;
	
	public string currentLevelName = "NONE";
	
	private CONTROL_music[] musicCONTROL = new CONTROL_music[3]; 
	GameObject[] tempArray = new GameObject[3];

	private string loadingScreenName; 
	
	public string nextLevelName = "NONE";

	private string rawLevelName;

	
	public bool inDoorRoom;

	public bool toFinalLevel;

	public bool theEnd;

	private CONTROL_music endSparklesPTC;

	public CONTROL_fadeToBlack fadeToBlackCONTROL;

	private bool loadInProgress;

	void Awake()
	{
		guiDisplay = GameObject.FindWithTag("BRAIN_GUI_HUD").GetComponent<BRAIN_guiHudTouch>();

		// Needs at least three objects tagged MUSICNODE; any beyond the first three are ignored.
		tempArray = GameObject.FindGameObjectsWithTag("MUSICNODE");

		musicCONTROL[0] = tempArray[0].GetComponent<CONTROL_music>();

		musicCONTROL[1] = tempArray[1].GetComponent<CONTROL_music>();

		musicCONTROL[2] = tempArray[2].GetComponent<CONTROL_music>();

		eggsBRAIN = gameObject.GetComponent<BRAIN_eggs>();
		
		healthBRAIN = gameObject.GetComponent<BRAIN_health>();

		currentLevelName = Application.loadedLevelName;

		eggsBRAIN.levelName = currentLevelName;
		
		healthBRAIN.levelName = currentLevelName;

		// Drops the final letter: "prison2A" gives rawLevelName "prison2" and, through the switch
		// below, nextLevelName "prison2B".
		rawLevelName = currentLevelName.Remove(currentLevelName.Length - 1);

		eggsBRAIN.rawLevelName = rawLevelName;

		switch(currentLevelName[currentLevelName.Length - 1])
		{
			case 'A' :
				nextLevelName = rawLevelName + 'B';
				break;
			
			case 'B' :
				nextLevelName = rawLevelName + 'C';
				break;
			
			case 'C' :
				nextLevelName = rawLevelName + 'D';
				break;
			
			case 'D' :
				nextLevelName = "statsScreen";
				break;
			
			// A name ending in any other letter leaves nextLevelName as "NONE".
			default :
				break;
		}
						
		collider.enabled = true;

		gameObject.layer = 12;
	}

	
	void musicFadeOutLoop()
	{
		musicCONTROL[0].musicFadeout();

		musicCONTROL[1].musicFadeout();

		musicCONTROL[2].musicFadeout();
	}

	void musicPauseLoop(bool elPauso)
	{
		musicCONTROL[0].musicPause(elPauso);
        
		musicCONTROL[1].musicPause(elPauso);

		musicCONTROL[2].musicPause(elPauso);
	}

	void Start () 
	{
		fadeToBlackCONTROL.fadeToWhite();
	
		Invoke("fadeDisable", 1.5f);
	}
	

	public void gameStatePause()
	{
		isPaused = true;

		disableTime();

		musicPauseLoop(true);
	}
	
	public void gameStateUnPause()
	{
		isPaused = false;

		enableTime();

		musicPauseLoop(false);
	}


	public void savePPrefsToDisk()
	{
		eggsBRAIN.setPrefs(); 

		healthBRAIN.setPrefs(); 

		PlayerPrefs.Save(); 
	}
	
	void enableTime()
	{
		Time.timeScale = 1.0f;
	}
	
	void disableTime()
	{
		Time.timeScale = 0.0f;
	}
	
	/************************ TRIGGER EVENTS */
	

	void OnTriggerEnter()
    {
		// check if should go to door-room
		if(inDoorRoom)
		{
			// From a door room the checkpoint points back to the door room, and toFinalLevel makes
			// exitTimer load "finalLevel" instead of nextLevelName.
			setCurrentLevelCheckPoint("doorRoomLevel1");

			PlayerPrefs.SetInt("finalDoor", 0);
		
			toFinalLevel = true;

		}
		else
		{
			setCurrentLevelCheckPoint(nextLevelName);
		}

		savePPrefsToDisk();

		exitLoad(1);
    }

	// precedes all linear level loads
	public void loadLoadingScreen(string loadScreenLevelName)
	{
		// Set before exitLoad(0), because that case reads loadingScreenName.
		loadingScreenName = loadScreenLevelName;

		savePPrefsToDisk();

		exitLoad(0);
	}

	// set new levelCheck point
	public void setCurrentLevelCheckPoint(string checkpointLevelName)
	{
		PlayerPrefs.SetString("savedCheckPoint", checkpointLevelName);
	}


	public void exitLoad(int loadIndex)
	{
		// Nothing in this class clears loadInProgress, so only the first exitLoad call on this
		// instance has any effect; a later death restart or menu exit is ignored.
		if(!loadInProgress)
		{

			loadInProgress = true;

			fadeEnable();

			fadeToBlackCONTROL.fadeToBlack();

		
			// Index 0 loads the loading screen, 1 the next level, 2 the current level again, 3 the
			// main menu and 4 the door room. Cases 2 to 4 restore the time scale because they can
			// come from the paused state, where timeScale is 0 and WaitForSeconds would never
			// finish. Any other index still fades to black and locks loading but loads nothing.
			switch(loadIndex)
			{
				case 0:
					
					musicFadeOutLoop();

					StartCoroutine(exitTimer(loadingScreenName));
				
					break;
				
				case 1:
					musicFadeOutLoop();

					StartCoroutine(exitTimer(nextLevelName));
					
					break;
				
				case 2:
				
					musicFadeOutLoop();

					enableTime();
				
					guiDisplay.hideGameplayGUI();
				
					guiDisplay.hidePauseGUI();
				
					guiDisplay.hidePauseOverlayGui();
					
					StartCoroutine(exitTimer(currentLevelName));
				
					break;
				
				case 3:
				
					musicFadeOutLoop();

					enableTime();
				
					guiDisplay.hideGameplayGUI();
				
					guiDisplay.hidePauseGUI();
				
					guiDisplay.hidePauseOverlayGui();
					
					StartCoroutine(exitTimer("mainMenuLevel"));
				
					break;


				case 4:
				
					musicFadeOutLoop();

				    enableTime();
				
					guiDisplay.hideGameplayGUI();
				
					guiDisplay.hidePauseGUI();
				
					guiDisplay.hidePauseOverlayGui();
					
	       			StartCoroutine(exitTimer("doorRoomLevel1"));
				
					break;
			}
		}

	}

	void fadeDisable()
	{
		fadeToBlackCONTROL.fadePositionAway();

		fadeToBlackCONTROL.hideFadeGuiTexture();
	}

	void fadeEnable()
	{
		fadeToBlackCONTROL.fadePositionHome();
		
		fadeToBlackCONTROL.showFadeGuiTexture();
	}


	IEnumerator exitTimer(string levelToLoad)
    { 
        yield return new WaitForSeconds(1.5f);
		
		if(toFinalLevel)
		{
     	   Application.LoadLevel("finalLevel");
		}
		else if(theEnd)
        {
			Application.LoadLevel("cutSceneB1");
		}
		else
		{
			Application.LoadLevel(levelToLoad);
		}
    }

	public void dodoDeathRestart()
	{
		guiDisplay.hideGameplayGUI();

		guiDisplay.hideHealthEggsGUI();

		guiDisplay.hidePauseGUI();
				
		guiDisplay.hidePauseOverlayGui();

		StartCoroutine(deathTimer());
	}


	IEnumerator deathTimer()
    { 
     	// Death waits 2 s, then exitLoad(2) fades for 1.5 s more before reloading the current
     	// level.
     	yield return new WaitForSeconds(2.0f);

		exitLoad(2);
	}
}
