/*
 * Reads from the "doorKey" preference whether the player holds the door key, where 1 means held; a
 * missing preference is created as 1.
 */
using UnityEngine;

public class BRAIN_keys : MonoBehaviour {

	public bool hasKey;


	void Start () {

		if(!PlayerPrefs.HasKey("doorKey"))
		{
			PlayerPrefs.SetInt("doorKey", 1);
			hasKey = true;
		    }
		else
		{
			//0 noKey
			//1 hasKey
			if(PlayerPrefs.GetInt("doorKey") == 1)
			{
				hasKey = true;
			}
			else
			{
				hasKey = false;
			}
		}	
	}

}
