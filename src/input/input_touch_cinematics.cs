/*
 * Tracks taps on a continue button and forwards press, release and release-on-button events to the
 * cutscene controller. When enabled, Update reads only the first touch and remembers which finger
 * began on the button. FixedUpdate drains the flags in down, up, up-hit order.
 */
using UnityEngine;

public class input_touch_cinematics : MonoBehaviour 
{
	public CONTROL_cutscenes cutscenesCONTROL;

	public GUITexture continueButton;

	//touch portions
	private bool continueTouchDown = false;
	private bool continueTouchUp = false;
	private bool continueTouchUpHit = false;
	
	//finger ids
	private int continueFingerID;

	//general controll
	private int currentFingerID;
	private int touchCountLen;
	private Vector2 currentTouchPosition;
	private TouchPhase currentTouchPhase;


	private bool useInput = false;


	// Use this for initialization
	void Start () 
	{
		// -1 marks that no finger owns the button.
		continueFingerID = -1;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(!useInput)
		{
		}
		else if(useInput)
		{
			inputTouchCheck();
		}
	}

	void FixedUpdate()
	{
		actionsTouchCheck();
	}

	private void inputTouchCheck()
	{
		if(Input.touchCount > 0)
		{
			// Only touch index 0 is read, so any further fingers are ignored.
			currentFingerID = Input.GetTouch(0).fingerId;
			currentTouchPosition = Input.GetTouch(0).position;
			currentTouchPhase = Input.GetTouch(0).phase;
			
			switch (currentTouchPhase)
			{
				case TouchPhase.Began:
					if(continueButton.HitTest(currentTouchPosition))
					{
						continueFingerID = currentFingerID;
						continueTouchDown = true;
					}
					break;
				case TouchPhase.Canceled:
				case TouchPhase.Ended:
					// Only the finger that began on the button can end it; a release off the
					// button still sends continueOnTouchUp but not the hit.
					if(currentFingerID == continueFingerID)
					{
						continueFingerID = -1;
						continueTouchUp = true;
						
						if(continueButton.HitTest(currentTouchPosition))
						{
							continueTouchUpHit = true;
						}
					}
					break;
				default:
					break;
			}
		}
	}

	private void actionsTouchCheck()
	{
		if(continueTouchDown)
		{
			continueTouchDown = false;

			cutscenesCONTROL.continueOnTouchDown();
		}

		if(continueTouchUp)
		{
			continueTouchUp = false;

			cutscenesCONTROL.continueOnTouchUp();
		}

		if(continueTouchUpHit)
		{
			continueTouchUpHit = false;

			cutscenesCONTROL.continueOnTouchUpHit();
		}
	}

	/// <summary>
	/// FixedUpdate still drains flags, so events raised before this call are still delivered.
	/// </summary>
	public void disableInput()
	{
		useInput = false;
	}

	public void enableInput()
	{
		useInput = true;
	}
}
