/*
 * Restores achievements earned while signed out. Start parses the underscore-separated
 * "offlineIdList" preference and a pending-reset flag, then authenticates the local user. On
 * success with a non-empty list, it either resets all Game Center achievements and reports the
 * list from the reset callback, or reports the list at once, each ID at 100 percent. Preferences
 * are saved 0.25 s after start, on pause and on quit.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms.GameCenter;

public class BRAIN_gameCenterMM : MonoBehaviour {
		
	public string[] archieveOfflineStringArray;

	private string[] archieveArray;
	
	private bool doAchievementCatchup;
	
	private bool doAchievementReset;

	// Use this for initialisation
	void Start () {

		
		if(!PlayerPrefs.HasKey("offlineIdList"))
		{
			PlayerPrefs.SetString("offlineIdList", string.Empty);
		}
		else
		{
			// Only an existing, non-empty list enables catch-up; a new key starts empty, which
			// leaves doAchievementCatchup false.
			offlineListSetup(PlayerPrefs.GetString("offlineIdList"));
		}
		
		if(!PlayerPrefs.HasKey("achievementReset"))
		{
			setResetPref(0);
		}
		else
		{
			if(PlayerPrefs.GetInt("achievementReset") == 1)
			{
				doAchievementReset = true; 
			}
		}
		
		if(!Social.localUser.authenticated)
		{
			Social.localUser.Authenticate(authenticateUser);
		}
		else
		{
			authenticateUser(true);
		}

		Invoke("saveAllPrefs", 0.25f); 
	}

	void authenticateUser(bool authenticateSuccess)
	{
		// has been Authenticated and I have offline Achievements to report 
		if(authenticateSuccess && doAchievementCatchup)
		{
			// a pending reset goes first, the offline achievements follow once it is done (resetShizz)
			if(doAchievementReset)
			{
				resetAchievements();
				setResetPref(0);
			}
			else
			{
				reportOfflineAchievements();
			}
		}
	}

	public void resetAchievements() 
	{
		GameCenterPlatform.ResetAllAchievements(resetShizz);
	}
	
	void resetShizz(bool isSuccess)
	{
		// The flag limits reporting to the reset started by authenticateUser; calling the public
		// resetAchievements with no pending reset reports nothing.
		if(doAchievementReset)
		{
			doAchievementReset = false;
			reportOfflineAchievements();
		}
	}
	
	void reportOfflineAchievements()
	{
		for(int a = 0; a < archieveOfflineStringArray.Length; a++)
		{
			Social.ReportProgress(archieveOfflineStringArray[a], 100.0f, analyzeProgressReport);
		}
	}

	void analyzeProgressReport(bool progressSent)
	{
	}
		
	public void offlineListSetup(string listString)
	{
		if(listString != string.Empty)
		{
			doAchievementCatchup = true;
			// Trailing underscores are trimmed before splitting so no empty ID is reported; for
			// example "A_B_" becomes ["A","B"].
			archieveOfflineStringArray =  listString.TrimEnd(char.Parse("_")).Split(char.Parse("_")); 
	 	}
	}
	
	public void setResetPref(int neuVal)
	{
		PlayerPrefs.SetInt("achievementReset", neuVal); 
	}
	
	void OnApplicationQuit()
	{
		PlayerPrefs.Save(); 
	}
	
	void OnApplicationPause()
	{
		PlayerPrefs.Save(); 
	}

	void saveAllPrefs()
	{
		PlayerPrefs.Save();
	}
}
