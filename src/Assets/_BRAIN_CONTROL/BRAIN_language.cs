using UnityEngine;

public class BRAIN_language : MonoBehaviour {

	public int languageIndex;
		
	// Use this for initialization
	void Start () {
		// A missing key reads as 0, so the first run uses language 0.
		languageIndex = PlayerPrefs.GetInt("selectedLanguage");
	}
}
