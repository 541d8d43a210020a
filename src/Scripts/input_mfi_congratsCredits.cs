/*
 * Controller navigation for the menu run by pickwalk_congratsCredits. While enabled, Update turns
 * the d-pad's horizontal axis at -1 or 1 into one left or right step per press, and button 0 into
 * a select. FixedUpdate delivers these as pickwalk calls and clears the flags.
 */
using UnityEngine;

public class input_mfi_congratsCredits : MonoBehaviour
{
	bool mfiMenuLeft;
	bool mfiMenuRight;
	bool mfiMenuSelect;
	bool useInput;
	public pickwalk_congratsCredits pickwalkControl;
	bool dpadFreezePass;

	private void Update( )
	{
		if (this.useInput)
		{
			this.mfiInputCheck();
		}
	}

	private void FixedUpdate( )
	{
		this.mfiActionCheck();
	}

	private void mfiInputCheck( )
	{
		// dpadFreezePass makes the axis act like a button. The first reading of -1 or 1 sets it,
		// and only a reading that is neither value clears it. For example, three frames at -1 give
		// one step, and a 0 re-arms it. The comparison is exact, so 0.5 counts as released, and
		// going straight from -1 to 1 gives no step.
		if (Input.GetAxis("droid_dpad_H") == -1f)
		{
			if (!this.dpadFreezePass)
			{
				this.dpadFreezePass = true;
				this.mfiMenuLeft = true;
			}
		}
		else
		{
			if (Input.GetAxis("droid_dpad_H") == 1f)
			{
				if (!this.dpadFreezePass)
				{
					this.dpadFreezePass = true;
					this.mfiMenuRight = true;
				}
			}
			else
			{
				this.dpadFreezePass = false;
			}
		}

		if (Input.GetKeyDown(KeyCode.Joystick1Button0))
		{
			this.mfiMenuSelect = true;
		}

	}

	private void mfiActionCheck( )
	{
		if (this.mfiMenuLeft)
		{
			this.mfiMenuLeft = false;
			this.pickwalkControl.pickWalkMinus();
		}

		if (this.mfiMenuRight)
		{
			this.mfiMenuRight = false;
			this.pickwalkControl.pickWalkPlus();
		}

		if (this.mfiMenuSelect)
		{
			this.mfiMenuSelect = false;
			this.pickwalkControl.menuSelect();
		}

	}

	public void enableMfiInput( )
	{
		this.useInput = true;
	}

	public void disableMfiInput( )
	{
		this.useInput = false;
	}
}
