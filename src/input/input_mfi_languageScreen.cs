/*
 * Passes controller d-pad and button 0 input to the language-screen pickwalk, but only after
 * unpauseMfi has been called. Update raises one-shot flags, and FixedUpdate clears them and calls
 * pickwalkMinus, pickwalkPlus or menuSelect.
 */
using UnityEngine;

public class input_mfi_languageScreen : MonoBehaviour 
{
	private bool menuMinus;
	private bool menuPlus;
	private bool menuSelect;

	public pickwalk_languageScreen pickwalkBrain;
	private bool useInput = false;

	/// <summary>
	/// Holding left or right gives one step; the latch clears once the axis reads anything but
	/// exactly ±1.
	/// </summary>
	private bool dpadFreezePass = false;


	void Update () 
	{
		if(!useInput)
		{
		}
		else if(useInput)
		{
			checkMfiInputs();
		}
	}

	void FixedUpdate()
	{
		inputActions();
	}

	public void unpauseMfi()
	{
		useInput = true;
	}

	private void checkMfiInputs()
	{
		//dpad X (left-right)
		if(Input.GetAxis("droid_dpad_H") == -1)
		{
			if(!dpadFreezePass)
			{
				dpadFreezePass = true;
				menuMinus = true;
			}
		}
		else if(Input.GetAxis("droid_dpad_H") == 1)
		{
			if(!dpadFreezePass)
			{
				dpadFreezePass = true;
				menuPlus = true;
			}
		}
		else
		{
			dpadFreezePass = false;
		}
		
		if(Input.GetKeyDown(KeyCode.JoystickButton0))
		{
			menuSelect = true;
		}
		
	}

	private void inputActions()
	{
		if(menuMinus)
		{
			menuMinus = false;
			pickwalkBrain.pickwalkMinus();
		}
		if(menuPlus)
		{
			menuPlus = false;
			pickwalkBrain.pickwalkPlus();
		}
		
		if(menuSelect)
		{
			menuSelect = false;
			pickwalkBrain.menuSelect();
		}
	}
}
