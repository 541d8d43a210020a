/*
 * Keyboard control for the main menu. Update latches button-down events into flags, and
 * FixedUpdate consumes each flag once. Up and left both call pickWalkMinus, down and right both
 * call pickWalkPlus, and jump calls menuSelect.
 */
using UnityEngine;

public class input_keyboard_mainMenu : MonoBehaviour
{
	private bool kbMenuUp;
	private bool kbMenuDown;
	private bool kbMenuLeft;
	private bool kbMenuRight;
	private bool kbMenuEnter;
	private bool disableInputs;
	private bool inResetMenu;
	public pickwalk_mainMenu pickwalkBrain;
	private void Update( )
	{
		this.checkKeyboardInputs();
	}
	 
	private void FixedUpdate( )
	{
		this.inputActions();
	}

	private void checkKeyboardInputs( )
	{


		// GetButtonDown is true only on the press frame, so holding a key moves the selection one
		// step.
		if (Input.GetButtonDown("keyboard_up"))
		{
			this.kbMenuUp = true;
		}

		if (Input.GetButtonDown("keyboard_down"))
		{
			this.kbMenuDown = true;
		}

		if (Input.GetButtonDown("keyboard_left"))
		{
			this.kbMenuLeft = true;
		}

		if (Input.GetButtonDown("keyboard_right"))
		{
			this.kbMenuRight = true;
		}

		if (Input.GetButtonDown("keyboard_jump"))
		{
			this.kbMenuEnter = true;
		}

	}

	/// <summary>
	/// Flags are handled in a fixed order. If up and left are both pressed before one fixed step,
	/// pickWalkMinus runs twice.
	/// </summary>
	private void inputActions( )
	{
		if (this.kbMenuUp)
		{
			this.kbMenuUp = false;
			this.pickwalkBrain.pickWalkMinus();
		}

		if (this.kbMenuDown)
		{
			this.kbMenuDown = false;
			this.pickwalkBrain.pickWalkPlus();
		}

		if (this.kbMenuLeft)
		{
			this.kbMenuLeft = false;
			this.pickwalkBrain.pickWalkMinus();
		}

		if (this.kbMenuRight)
		{
			this.kbMenuRight = false;
			this.pickwalkBrain.pickWalkPlus();
		}

		if (this.kbMenuEnter)
		{
			this.kbMenuEnter = false;
			this.pickwalkBrain.menuSelect();
		}

	}
}
