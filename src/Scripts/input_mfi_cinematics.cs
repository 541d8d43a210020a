/*
 * Lets controller button 0 advance cutscenes. While enabled, Update flags a press. FixedUpdate
 * consumes the flag, calls both continue-on-touch-up methods on CONTROL_cutscenes, and calls
 * continueOnTouchDown 2 s later.
 */
using UnityEngine;

public class input_mfi_cinematics : MonoBehaviour
{
	bool mfiSelect;
	bool useInput;
	public CONTROL_cutscenes cutscenesCONTROL;

	private void Update( )
	{
		if (this.useInput)
		{
			this.inputMfiCheck();
		}
	}

	private void FixedUpdate( )
	{
		// This runs even while input is disabled, so a press flagged before disableMfiInput still
		// acts.
		this.actionsMfiCheck();
	}

	private void inputMfiCheck( )
	{
		if (Input.GetKeyDown(KeyCode.Joystick1Button0))
		{
			this.mfiSelect = true;
		}

	}

	private void actionsMfiCheck( )
	{
		if (this.mfiSelect)
		{
			this.mfiSelect = false;
			this.cutscenesCONTROL.continueOnTouchUp();
			this.cutscenesCONTROL.continueOnTouchUpHit();
			// Invoke uses the method name string, so renaming continueButtonRescale stops the
			// delayed call.
			base.Invoke("continueButtonRescale", 2f);
		}

	}

	private void continueButtonRescale( )
	{
		this.cutscenesCONTROL.continueOnTouchDown();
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
