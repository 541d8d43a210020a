/*
 * Maps level names to achievement IDs in two tables filled in Awake. It reports an achievement at
 * 100 percent with the default banner when the user is signed in. When signed out, it appends the
 * ID and an underscore to the "offlineIdList" preference but does not call PlayerPrefs.Save
 * itself.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms.GameCenter;
using System.Collections;

public class BRAIN_gameCenterStatsScreen : MonoBehaviour {

	public string offlineIdString;
	
	private Hashtable iPadGameAchievements;
	
	private Hashtable iPhoneGameAchievements;

	void Awake()
	{
		iPadGameAchievements = new Hashtable();
		
		iPadGameAchievements.Add("dungeonLevel4", "ddmFAch001");

		iPadGameAchievements.Add("prisonLevel4", "ddmFAch002");
			
		iPadGameAchievements.Add("prisonLevel6", "ddmFAch003");	
		
		iPhoneGameAchievements = new Hashtable();
		
		iPhoneGameAchievements.Add("dungeonLevel4", "ddmPDAch001");

		iPhoneGameAchievements.Add("prisonLevel4", "ddmPFAch002");
			
		iPhoneGameAchievements.Add("prisonLevel6", "ddmPFAch003");	
	}

	public void achievementAchieved(string achievementID)
    {
        if(Social.localUser.authenticated)
		{
	  		// Report the score and show the banner
			GameCenterPlatform.ShowDefaultAchievementCompletionBanner (true);
			Social.ReportProgress( achievementID, 100.0f, analyzeProgressReport);
		}
		else
		{
			offlineIdString = PlayerPrefs.GetString("offlineIdList") + achievementID  + "_" ;
			PlayerPrefs.SetString("offlineIdList", offlineIdString);
		}
	}

	void analyzeProgressReport(bool progressSent)
	{
		
	}
	
	/// <summary>
	/// The name must be a key added in Awake; an absent key yields null from the Hashtable, and
	/// ToString then throws. The same rule holds for the second table.
	/// </summary>
	public string iPadLevelAchieveID(string meinLevelName)
	{
		//returns iPad Achievement ID strings
		return (iPadGameAchievements[meinLevelName].ToString());
	}
	
	public string iPhoneLevelAchieveID(string meinLevelName)
	{
		//returns iPhone Achievement ID strings
		return (iPhoneGameAchievements[meinLevelName].ToString());
	}
}
