/*
 * Controller input for the costume room. While enabled, Update turns the d-pad's horizontal axis
 * into one left or right step per press, turns button 0's press and release into flags, and passes
 * the left stick's horizontal axis to rotateDodo on every frame. FixedUpdate turns the flags into
 * pickwalk calls. Input starts off until unPauseMfi is called, and pauseMfi turns it off again.
 */
using UnityEngine;

public class input_mfi_costumeRoom : MonoBehaviour
{
	bool mfiMenuLeft;
	bool mfiMenuRight;
	bool mfiMenuSelect;
	bool mfiMenuSelectUp;
	public pickwalk_costumeRoom pickwalkControl;
	bool inputEnabled;
	public BRAIN_dodoCostumeLevel dodoBrain;
	bool dpadFreezePass;

	private void Update( )
	{
		if (this.inputEnabled)
		{
			this.inputCheck();
		}
	}

	private void FixedUpdate( )
	{
		this.actionCheck();
	}

	private void inputCheck( )
	{
		// The freeze flag lets a held d-pad at exactly -1 or 1 give one step. Any other reading
		// re-arms it.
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

		// The release is tracked separately so pickwalk gets both the press and the release. If
		// input is paused between the two, the release is missed.
		if (Input.GetKeyUp(KeyCode.Joystick1Button0))
		{
			this.mfiMenuSelectUp = true;
		}

		// The raw axis is sent every enabled frame, including 0 when the stick is centred. Nothing
		// is sent while input is paused.
		this.dodoBrain.rotateDodo(Input.GetAxis("mfi_joyH_Left"));
	}

	private void actionCheck( )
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

		// The release is handled after the select in the same fixed step, so a quick tap gives
		// menuSelect before hatButtonUp.
		if (this.mfiMenuSelectUp)
		{
			this.mfiMenuSelectUp = false;
			this.pickwalkControl.hatButtonUp();
		}

	}

	/// <summary>
	/// inputEnabled starts false, so controller input does nothing until this is first called.
	/// </summary>
	public void unPauseMfi( )
	{
		this.inputEnabled = true;
	}

	public void pauseMfi( )
	{
		this.inputEnabled = false;
	}
}
