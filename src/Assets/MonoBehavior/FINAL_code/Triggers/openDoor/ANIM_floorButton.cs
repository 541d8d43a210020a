using UnityEngine;

public class ANIM_floorButton : MonoBehaviour {

private	Animation AnimNode;
	// Use this for initialization
	
	void Awake () {
		AnimNode = gameObject.animation;
	}
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// 1 plays the lever clip forward. Callers pass -1 on release to run it backward.
	/// </summary>
	public void buttonPress(float animSpeed){
		AnimNode["P2A_platformLever_activate"].speed = animSpeed;
		AnimNode.Play("P2A_platformLever_activate"); 
	}
}
