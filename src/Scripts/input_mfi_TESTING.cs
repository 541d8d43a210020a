using System.Collections;
using UnityEngine;

public class input_mfi_TESTING : MonoBehaviour
{
	string[] controllers = new string[1];
	bool nob = true;

	private void Awake()
	{
		Debug.Log(SystemInfo.deviceModel);
		base.StartCoroutine(this.CheckForControllers());
	}

	private void meh()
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

	private void falseman()
	{
		this.nob = false;
	}

	private IEnumerator CheckForControllers()
	{
		while (this.nob)
		{
			this.controllers = Input.GetJoystickNames();
			Debug.Log(this.controllers.Length);
			Debug.Log(this.controllers);
			yield return new WaitForSeconds(1f);
		}
	}

	
}
