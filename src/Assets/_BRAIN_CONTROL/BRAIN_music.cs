/*
 * Enables one music source chosen by a type code: "D" indexes dungeonMusic and "P" indexes
 * prisonMusic, and any other code does nothing.
 */
using UnityEngine;
using System.Collections.Generic;

public class BRAIN_music : MonoBehaviour {

	public AudioSource[] dungeonMusic;
	public AudioSource[] prisonMusic;
	
	private static Dictionary<string, int> musicTypeMap; 

	void Start () {
	

	}

	void Update () {
	
	}


	public void chooseMusic(string musicTypeIndex, int musicIndex)
	{
		switch(musicTypeIndex)
		{
			case "D" :
			    dungeonMusic[musicIndex].enabled = true; 
				break;
			
			case "P" :
				prisonMusic[musicIndex].enabled = true; 
				break;
		}
	}
}
