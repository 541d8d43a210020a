/*
 * Keyboard control for the language screen. Update turns presses of left, right and jump into
 * flags, and FixedUpdate turns each flag into one pickwalk call (minus, plus or select) and clears
 * it.
 */
using UnityEngine;

public class input_keyboard_languageScreen : MonoBehaviour
{
	bool menuMinus;
	bool menuPlus;
	bool menuSelect;
	public pickwalk_languageScreen pickwalkBrain;

	private void Update( )
	{
		this.checkKeyboardInputs();
	}

	/// <summary>
	/// Pending flags are handled in a fixed order: minus, then plus, then select.
	/// </summary>
	private void FixedUpdate( )
	{
		if (this.menuMinus)
		{
			this.menuMinus = false;
			this.pickwalkBrain.pickwalkMinus();
		}

		if (this.menuPlus)
		{
			this.menuPlus = false;
			this.pickwalkBrain.pickwalkPlus();
		}

		if (this.menuSelect)
		{
			this.menuSelect = false;
			this.pickwalkBrain.menuSelect();
		}

	}

	private void checkKeyboardInputs( )
	{
		if (Input.GetButtonDown("dodoLeft"))
		{
			this.menuMinus = true;
		}

		if (Input.GetButtonDown("dodoRight"))
		{
			this.menuPlus = true;
		}

		if (Input.GetButtonDown("dodoJump"))
		{
			this.menuSelect = true;
		}

	}
}
