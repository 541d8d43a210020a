/*
 * Passes controller input on the stats screen either to the egg-stats pickwalk or to the
 * stats-screen brain, depending on menuModeIndex. Update polls the controller into one-shot flags,
 * and FixedUpdate clears each raised flag and performs its action. Mode 0 allows stepping left and
 * right and selecting. Modes 1 and 2 accept only button 0, for continue or retry. Every select
 * sets the mode back to 3 before acting, so one press is handled once.
 */
using UnityEngine;

public class input_mfi_eggStatsScreen : MonoBehaviour 
{
	private bool mfiMenuLeft = false;
	private bool mfiMenuRight = false;
	private bool mfiMenuSelect = false;

	public int menuModeIndex = 0;

	public BRAIN_statsScreen statsScreenBRAIN;
	public pickwalk_eggStatsScreen pickwalkEggStats;

	/// <summary>
	/// Latched when a d-pad left or right is taken, so holding the d-pad gives one step; it clears
	/// only when the axis reads something other than exactly -1 or 1.
	/// </summary>
	private bool dpadFreezePass = false;


	// Use this for initialization
	void Awake ()
	{
		// 3 matches no case in either switch, so all input is ignored until eggStatsMenuModeEdit
		// picks 0, 1 or 2.
		menuModeIndex = 3;
	}

	void Update()
	{
		switch (menuModeIndex)
		{
			case 0:
				inputMfiContinueCostumeCheck();
				break;
			case 1:
				inputMfiContinueOnlyCheck();
				break;
			case 2:
				inputMfiRetryOnlyCheck();
				break;
			default:
				break;
		}
	}

	void FixedUpdate()
	{
		switch (menuModeIndex)
		{
			case 0:
				actionsMfiContinueCostumeCheck();
				break;
			case 1:
				actionsMfiContinueOnlyCheck();
				break;
			case 2:
				actionsMdiRetryOnlyCheck();
				break;
			default:
				break;
		}
	}


	private void inputMfiContinueCostumeCheck()
	{
		if(Input.GetAxis("droid_dpad_H") == -1)
		{
			if(!dpadFreezePass)
			{
				dpadFreezePass = true;

				mfiMenuLeft = true;
			}
		}
		else if(Input.GetAxis("droid_dpad_H") == 1)
		{
			if(!dpadFreezePass)
			{
				dpadFreezePass = true;

				mfiMenuRight = true;
			}
		}
		else
		{
			dpadFreezePass = false;
		}

		if(Input.GetKeyDown(KeyCode.JoystickButton0))
		{
			mfiMenuSelect = true;
		}
	}

	private void actionsMfiContinueCostumeCheck()
	{
		if(mfiMenuLeft)
		{
			mfiMenuLeft = false;
			
			pickwalkEggStats.pickWalkMinus();
		}
		
		if(mfiMenuRight)
		{
			mfiMenuRight = false;
			
			pickwalkEggStats.pickWalkPlus();
		}
		
		if(mfiMenuSelect)
		{
			mfiMenuSelect = false;

			// The mode changes before the pickwalk acts, so a second press reaching Update before
			// another mode is set is not read.
			eggStatsMenuModeEdit(3);
			
			pickwalkEggStats.menuSelect();
		}
	}

	private void inputMfiContinueOnlyCheck()
	{
		if(Input.GetKeyDown(KeyCode.JoystickButton0))
		{
			mfiMenuSelect = true;
		}
	}

	private void actionsMfiContinueOnlyCheck()
	{
		if(mfiMenuSelect)
		{
			mfiMenuSelect = false;

			eggStatsMenuModeEdit(3);

			statsScreenBRAIN.continueOnTouchUp();
			statsScreenBRAIN.continueOnTouchUpHit();
		}
	}

	private void inputMfiRetryOnlyCheck()
	{
		if(Input.GetKeyDown(KeyCode.JoystickButton0))
		{
			mfiMenuSelect = true;
		}
	}

	private void actionsMdiRetryOnlyCheck()
	{
		if(mfiMenuSelect)
		{
			mfiMenuSelect = false;
			
			eggStatsMenuModeEdit(3);
			
			statsScreenBRAIN.retryOnTouchUp();
			statsScreenBRAIN.retryOnTouchUpHit();
		}
	}

	public void eggStatsMenuModeEdit(int neuMode)
	{
		menuModeIndex = neuMode;
	}
}
