using UnityEngine;

public class guiText_UnloadStart : MonoBehaviour {
	
	//-------
	
	void Start (){
		// The text is enabled 0.1 s after Start, not on the first frame.
		Invoke("unloadText", 0.1f);
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	void unloadText (){
		// guiText is this object's GUIText component.
		guiText.enabled = true;
	}
	
}
