/*
 * Maps keyboard input onto the gameplay HUD actions. Update samples the buttons into flags, and
 * FixedUpdate consumes each flag once, clears it and calls the matching BRAIN_guiHudTouch method.
 * Because the flags are latched, a press seen in any frame reaches the next physics step.
 * disableInputs stops the flags from being consumed, but they are still set.
 */
using UnityEngine;

public class input_keyboard_gameplay : MonoBehaviour
{
	bool kbLeft;
	bool kbLeftStop;
	bool kbRight;
	bool kbRightStop;
	bool kbWalk;
	bool kbWalkStop;
	bool kbJump;
	bool kbSmash;
	bool kbPause;
	public BRAIN_guiHudTouch guiHudTouchBRAIN;
	bool disableInputActions;

	private void Update( )
	{
		this.inputKeyboardCheck();
	}

	private void FixedUpdate( )
	{
		if (!this.disableInputActions)
		{
			this.actionsKeyboard();
		}
	}

	private void inputKeyboardCheck( )
	{
		// GetButton is true on every frame the key is held, so moveLeftOutput is called on each
		// fixed step during the hold. On release, the stop flag calls moveOutputReset. If both
		// flags are pending in one step, the move runs first and the reset wins.
		if (Input.GetButton("keyboard_left"))
		{
			this.kbLeft = true;
		}

		if (Input.GetButtonUp("keyboard_left"))
		{
			this.kbLeftStop = true;
		}

		if (Input.GetButton("keyboard_right"))
		{
			this.kbRight = true;
		}

		if (Input.GetButtonUp("keyboard_right"))
		{
			this.kbRightStop = true;
		}

		if (Input.GetButton("keyboard_walk"))
		{
			this.kbWalk = true;
		}

		if (Input.GetButtonUp("keyboard_walk"))
		{
			this.kbWalkStop = true;
		}

		// Jump, smash and pause use GetButtonDown, so each press gives exactly one action.
		if (Input.GetButtonDown("keyboard_jump"))
		{
			this.kbJump = true;
		}

		if (Input.GetButtonDown("keyboard_smash"))
		{
			this.kbSmash = true;
		}

		// Pause presses are ignored while timeScale is 0.
		if (Input.GetButtonDown("keyboard_pause") && Time.timeScale > 0f)
		{
			this.kbPause = true;
		}

	}

	private void actionsKeyboard( )
	{
		if (this.kbLeft)
		{
			this.kbLeft = false;
			this.guiHudTouchBRAIN.moveLeftOutput();
		}

		if (this.kbLeftStop)
		{
			this.kbLeftStop = false;
			this.guiHudTouchBRAIN.moveOutputReset();
		}

		if (this.kbRight)
		{
			this.kbRight = false;
			this.guiHudTouchBRAIN.moveRightOutput();
		}

		if (this.kbRightStop)
		{
			this.kbRightStop = false;
			this.guiHudTouchBRAIN.moveOutputReset();
		}

		if (this.kbWalk)
		{
			this.kbWalk = false;
			this.guiHudTouchBRAIN.walkEnable();
		}

		if (this.kbWalkStop)
		{
			this.kbWalkStop = false;
			this.guiHudTouchBRAIN.walkDisable();
		}

		if (this.kbJump)
		{
			this.kbJump = false;
			this.guiHudTouchBRAIN.jumpOutput();
		}

		if (this.kbSmash)
		{
			this.kbSmash = false;
			this.guiHudTouchBRAIN.smashOutput();
		}

		// Pausing sets the game state, swaps the gameplay and health GUI for the pause GUI, and
		// puts both the touch and the controller input into mode 1.
		if (this.kbPause)
		{
			this.kbPause = false;
			this.guiHudTouchBRAIN.pauseGameState();
			this.guiHudTouchBRAIN.hideGameplayGUI();
			this.guiHudTouchBRAIN.hideHealthEggsGUI();
			this.guiHudTouchBRAIN.showPauseGUI();
			this.guiHudTouchBRAIN.gameplayTouchInput.changeInputIndex(1);
			this.guiHudTouchBRAIN.gameplayMfiInput.gameModeIndex(1);
		}

	}

	/// <summary>
	/// Nothing in this class clears this flag again. Flags set afterwards stay pending and are
	/// never acted on.
	/// </summary>
	public void disableInputs( )
	{
		this.disableInputActions = true;
	}
}
