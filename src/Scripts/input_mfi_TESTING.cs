/*
 * Writes controller information to the console. Awake logs the device model and starts a coroutine
 * that logs the connected joysticks' count and names once a second while keepChecking is true.
 * Each frame, Update logs the two axes when they are not zero.
 */
using System.Collections;
using UnityEngine;

public class input_mfi_TESTING : MonoBehaviour
{
	string[] controllers = new string[1];
	bool keepChecking = true;

	private void Awake()
	{
		Debug.Log(SystemInfo.deviceModel);
		base.StartCoroutine(this.CheckForControllers());
	}

	private void logJoystickNames()
	{
		Debug.Log(Input.GetJoystickNames());
	}

	private void Update( )
	{
		if (Input.GetAxis("con_joyH_Left") != 0.0)
		{
			Debug.Log(Input.GetAxis("con_joyH_Left"));
		}
		if (Input.GetAxis("con_joyV_Right") != 0.0)
		{
			Debug.Log(Input.GetAxis("con_joyV_Right"));
		}

	}

	private void stopChecking()
	{
		// This is the only place keepChecking is cleared. The loop ends once the current
		// one-second wait finishes.
		this.keepChecking = false;
	}

	private IEnumerator CheckForControllers()
	{
		while (this.keepChecking)
		{
			this.controllers = Input.GetJoystickNames();
			Debug.Log(this.controllers.Length);
			Debug.Log(this.controllers);
			yield return new WaitForSeconds(1f);
		}
	}

	
}
