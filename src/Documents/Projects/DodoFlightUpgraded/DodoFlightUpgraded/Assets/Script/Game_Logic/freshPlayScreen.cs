/*
 * On start, loads the headphone scene when the cleanPlay key exists, otherwise the language
 * screen.
 */
using UnityEngine;
public class freshPlayScreen : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		if( PlayerPrefs.HasKey("cleanPlay") )
		{
			Application.LoadLevel("headphoneLevel");
		}
		else
		{
			Application.LoadLevel("languageScreen");
		}
	
	}
	
}
