using UnityEngine;
public class TRIGGER_simpleExit : MonoBehaviour {

	public GameObject effectedObj;
	public string executeCommand;
	public bool sendType;
	
	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () {}
	
	/// <summary>
	/// Unlike the enter trigger there is no used flag, so this fires on every exit by the dodo.
	/// </summary>
	void OnTriggerExit(Collider hit){
	
		if(hit.tag == "CharCtrl_dodo")
		{
			
			if(sendType == true)
			{
				effectedObj.SendMessage(executeCommand);
			}
			else
			{
				effectedObj.BroadcastMessage(executeCommand);
			}
			
		}
	}
}
