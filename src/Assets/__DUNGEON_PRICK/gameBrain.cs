/*
 * Targets 60 frames per second and registers for pause, restart and bounce notifications. It maps
 * the Pause button to toggling Time.timeScale between 0 and 1 and the Restart button to reloading
 * the current scene. The pause key posts through the notification center, so any other poster of
 * "touchGamePause" toggles the same state.
 */
using UnityEngine;

public class gameBrain : MonoBehaviour {

	
	public bool isPaused;
	
	public string currentLevelName = "NONE";


	private void Start()
	{
		if(currentLevelName == "NONE")
		{
			Debug.Log("Please add level name to gameBrain object");
		}

		Application.targetFrameRate = 60;

		NotificationCenter.DefaultCenter.AddObserver(this, "doBounceObjectAnim");
		
		NotificationCenter.DefaultCenter.AddObserver(this, "touchGamePause");
		
		NotificationCenter.DefaultCenter.AddObserver(this, "restartCurrentLevel");
	}
	

	private void Update()
	{
		if(Input.GetButtonDown("Pause"))
        {
            NotificationCenter.DefaultCenter.PostNotification(this,"touchGamePause");
        }

		if(Input.GetButtonDown("Restart"))
        {
			restartCurrentLevel();
        }

	}
	
	private void touchGamePause()
	{
		if(isPaused)
		{
			Time.timeScale = 1;
			isPaused = false;
		}
		else
		{
			Time.timeScale = 0;
			isPaused = true;
		}	
	}
	
	private void restartCurrentLevel()
	{
		// Time scale persists across scene loads, so a restart from the paused state would
		// otherwise begin frozen.
		Time.timeScale = 1;
		Application.LoadLevel(Application.loadedLevel);
	}
	
	private void savePPrefsToDisk()
	{
		PlayerPrefs.Save(); 
	}
	
	private void levelLoad(string levelName)
	{
		Application.LoadLevel(levelName);
	}
	
	
}
