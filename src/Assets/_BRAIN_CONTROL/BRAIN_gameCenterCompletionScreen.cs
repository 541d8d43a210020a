/*
 * When the local user is signed in, reports one fixed achievement at 100 percent with the default
 * completion banner; otherwise queues it in preferences for a later report.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms.GameCenter;

public class BRAIN_gameCenterCompletionScreen : MonoBehaviour {
	
	private string offlineIdString;
		
	private string achievementIDName = "ddmAch21" ; 

	void achievementGameComplete()
    {
        if(Social.localUser.authenticated)
		{
	  		// Report the score and show the banner
			GameCenterPlatform.ShowDefaultAchievementCompletionBanner (true);
			Social.ReportProgress(achievementIDName, 100.0f, analyzeProgressReport);
		}
		else
		{
			// Each entry is the ID followed by an underscore, for example "A_B_", so the queue can
			// later be split on underscores.
			offlineIdString = PlayerPrefs.GetString("offlineIdList") + achievementIDName + "_" ;
			PlayerPrefs.SetString("offlineIdList", offlineIdString);
			PlayerPrefs.Save();
		}
    }

	void analyzeProgressReport(bool progressSent)
	{
		
	}
	
}
