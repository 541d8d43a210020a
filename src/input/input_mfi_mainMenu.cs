/*
 * Turns controller input into main-menu pickwalk moves. Update polls into flags, and FixedUpdate
 * drains them in plus, minus, enter order. mfiMenuIndex picks the axis: 0 uses the vertical d-pad
 * and 1 the horizontal one, and both accept button 0 to select. Other values read nothing, though
 * pending flags are still acted on.
 */
using UnityEngine;

public class input_mfi_mainMenu : MonoBehaviour 
{
	private bool mfiMenuPlus = false;	//mfi right
	private bool mfiMenuMinus = false;	//mfi left
	private bool mfiMenuEnter = false;    //mfi a
	private int mfiMenuIndex = 0;

	public pickwalk_mainMenu pickwalkBrain;

	/// <summary>
	/// One latch serves both axes, so a held direction counts once until the axis being checked
	/// reads neutral.
	/// </summary>
	private bool dpadFreezePass = false;

	// Update is called once per frame
	void Update() 
	{
		switch (mfiMenuIndex)
		{
			case 0:
				inputPageOneTwoCheck();
				inputMenuSelectCheck();
				break;
			case 1:
				inputResetMenuCheck();
				inputMenuSelectCheck();
				break;
			default:
				break;
		}
	}

	void FixedUpdate()
	{
		mfiActions();
	}

	public void setMfiMenuIndex(int neuIndex)
	{
		mfiMenuIndex = neuIndex;
	}

	private void inputPageOneTwoCheck()
	{
		//dpad Y (up-down)
		if(Input.GetAxis("droid_dpad_V") == -1)
		{
			if(!dpadFreezePass)
			{
				dpadFreezePass = true;
				mfiMenuMinus = true;
			}
		}
		else if(Input.GetAxis("droid_dpad_V") == 1)
		{
			if(!dpadFreezePass)
			{
				dpadFreezePass = true;
				mfiMenuPlus = true;
			}
		}
		else
		{
			dpadFreezePass = false;
		}
	}

	private void inputResetMenuCheck()
	{
		//dpad X (left-right)
		if(Input.GetAxis("droid_dpad_H") == -1)
		{
			if(!dpadFreezePass)
			{
				dpadFreezePass = true;
				mfiMenuMinus = true;
			}
		}
		else if(Input.GetAxis("droid_dpad_H") == 1)
		{
			if(!dpadFreezePass)
			{
				dpadFreezePass = true;
				mfiMenuPlus = true;
			}
		}
		else
		{
			dpadFreezePass = false;
		}
	}

	private void inputMenuSelectCheck()
	{
		if(Input.GetKeyDown(KeyCode.JoystickButton0))
		{
			mfiMenuEnter = true;
		}
	}

	private void mfiActions()
	{
		if(mfiMenuPlus)
		{
			mfiMenuPlus = false;
			
			pickwalkBrain.pickWalkPlus();
		}
		
		if(mfiMenuMinus)
		{
			mfiMenuMinus = false;
			
			pickwalkBrain.pickWalkMinus();
		}

		if(mfiMenuEnter)
		{
			mfiMenuEnter = false;
			
			pickwalkBrain.menuSelect();
		}
	}
}
