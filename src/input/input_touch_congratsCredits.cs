/*
 * Handles touch for five controls on the completion and credits screen: menu, review, twitter,
 * facebook and a credits text link. When enabled, Update reads only the first touch. On Began it
 * records that finger for every control the point lies in. On Ended or Canceled it releases each
 * control owned by that finger, always raising its up flag and raising the hit flag if the point
 * is still inside. FixedUpdate forwards each raised flag to completeScreenBRAIN, per control, in
 * down, up, up-hit order.
 */
using UnityEngine;

public class input_touch_congratsCredits : MonoBehaviour 
{
	public GUITexture menuGuiButton;
	public GUITexture reviewGuiButton;
	public GUITexture twitterGuiButton;
	public GUITexture facebookGuiButton;
	
	/// <summary>
	/// The link is hit-tested like the image buttons, but only while inCredits is true.
	/// </summary>
	public GUIText creditsLinkButton;

	//touch variables
	private bool menuTouchDown = false;
	private bool menuTouchUp = false;
	private bool menuTouchUpHit = false;
	private bool reviewTouchDown = false;
	private bool reviewTouchUp = false;
	private bool reviewTouchUpHit = false;
	private bool twitterTouchDown = false;
	private bool twitterTouchUp = false;
	private bool twitterTouchUpHit = false;
	private bool facebookTouchDown = false;
	private bool facebookTouchUp = false;
	private bool facebookTouchUpHit = false;
	private bool creditsLinkTouchDown = false;
	private bool creditsLinkTouchUp = false;
	private bool creditsLinkTouchUpHit = false;

	private bool useInput = false;

	//fingerIds
	private int menuFingerID;
	private int reviewFingerID;
	private int twitterFingerID;
	private int facebookFingerID;
	private int creditLinkFingerID;
	
	//touch stuffs
	private int currentFingerID;
	private Vector2 currentTouchPosition;
	private TouchPhase currentTouchPhase;
	private int touchCountLen;

	public BRAIN_completionScreen completeScreenBRAIN;
	/// <summary>
	/// This gates both the press and the release of the link. If it turns false while a finger
	/// holds the link, the release is skipped and creditLinkFingerID keeps that id.
	/// </summary>
	public bool inCredits = false;



	// Use this for initialization
	void Start () 
	{
		menuFingerID = -1;
		reviewFingerID = -1;
		twitterFingerID = -1;
		facebookFingerID = -1;
		creditLinkFingerID = -1;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(!useInput)
		{
		}
		else if(useInput)
		{
			touchInputCheck();
		}
	}

	void FixedUpdate()
	{
		touchActionsCheck();
	}

	//sets device touch variables
	private void touchInputCheck()
	{
		// Only touch index 0 is examined; a second finger is ignored while the first stays down.
		if(Input.touchCount > 0)
		{
			currentFingerID = Input.GetTouch(0).fingerId;
			currentTouchPosition = Input.GetTouch(0).position;
			currentTouchPhase = Input.GetTouch(0).phase;
			
			switch (currentTouchPhase)
			{
				case TouchPhase.Began:
					// These are separate ifs rather than else-if, so a point inside overlapping
					// controls makes the same finger own all of them.
					if(menuGuiButton.HitTest(currentTouchPosition))
					{
						menuFingerID = currentFingerID;
						menuTouchDown = true;
					}
					if(reviewGuiButton.HitTest(currentTouchPosition))
					{
						reviewFingerID = currentFingerID;
						reviewTouchDown = true;
					}
					if(twitterGuiButton.HitTest(currentTouchPosition))
					{
						twitterFingerID = currentFingerID;
						twitterTouchDown = true;
					}
					if(facebookGuiButton.HitTest(currentTouchPosition))
					{
						facebookFingerID = currentFingerID;
						facebookTouchDown = true;
					}
					if(inCredits && creditsLinkButton.HitTest(currentTouchPosition))
					{
						creditLinkFingerID = currentFingerID;
						creditsLinkTouchDown = true;
					}
					break;
				case TouchPhase.Canceled:
				case TouchPhase.Ended:
					// One release can fire several controls if the same finger owns them; each one
					// re-tests the end position against its own control.
					if(currentFingerID == menuFingerID)
					{
						menuFingerID = -1;
						menuTouchUp = true;
						
						if(menuGuiButton.HitTest(currentTouchPosition))
						{
							menuTouchUpHit = true;
						}
					}
					if(currentFingerID == reviewFingerID)
					{
						reviewFingerID = -1;
						reviewTouchUp = true;
						
						if(reviewGuiButton.HitTest(currentTouchPosition))
						{
							reviewTouchUpHit = true;
						}
					}
					if(currentFingerID == twitterFingerID)
					{
						twitterFingerID = -1;
						twitterTouchUp = true;
						
						if(twitterGuiButton.HitTest(currentTouchPosition))
						{
							twitterTouchUpHit = true;
						}
					}
					if(currentFingerID == facebookFingerID)
					{
						facebookFingerID = -1;
						facebookTouchUp = true;
						
						if(facebookGuiButton.HitTest(currentTouchPosition))
						{
							facebookTouchUpHit = true;
						}
					}
					if(inCredits && currentFingerID == creditLinkFingerID)
					{
						creditLinkFingerID = -1;
						creditsLinkTouchUp = true;
						
						if(creditsLinkButton.HitTest(currentTouchPosition))
						{
							creditsLinkTouchUpHit = true;
						}
					}
					break;
				default:
					break;
			}
		}
	}

	//acts on touch variables
	private void touchActionsCheck()
	{
		// Every control is checked on each step, so flags from several controls in one frame all
		// reach completeScreenBRAIN in this fixed order.
		if(menuTouchDown)
		{
			menuTouchDown = false;

			completeScreenBRAIN.menuOnTouchDown();
		}

		if(menuTouchUp)
		{
			menuTouchUp = false;
			
			completeScreenBRAIN.menuOnTouchUp();
		}

		if(menuTouchUpHit)
		{
			menuTouchUpHit = false;
			
			// Input is cut before the menu action so no further touches are read. Flags already
			// raised for the controls below are still forwarded in this same step.
			disableInput();
			
			completeScreenBRAIN.menuOnTouchUpHit();
		}
		
		
		
		
		if(reviewTouchDown)
		{
			reviewTouchDown = false;
			
			completeScreenBRAIN.reviewOnTouchDown();
		}
		
		if(reviewTouchUp)
		{
			reviewTouchUp = false;
			
			completeScreenBRAIN.reviewOnTouchUp();
		}
		
		if(reviewTouchUpHit)
		{
			reviewTouchUpHit = false;
			
			completeScreenBRAIN.reviewOnTouchUpHit();
		}
		
		
		
		
		if(twitterTouchDown)
		{
			twitterTouchDown = false;
			
			completeScreenBRAIN.twitterOnTouchDown();
		}
		
		if(twitterTouchUp)
		{
			twitterTouchUp = false;
			
			completeScreenBRAIN.twitterOnTouchUp();
		}
		
		if(twitterTouchUpHit)
		{
			twitterTouchUpHit = false;
			
			completeScreenBRAIN.twitterOnTouchUpHit();
		}
		
		
		
		
		if(facebookTouchDown)
		{
			facebookTouchDown = false;
			
			completeScreenBRAIN.facebookOnTouchDown();
		}
		
		if(facebookTouchUp)
		{
			facebookTouchUp = false;
			
			completeScreenBRAIN.facebookOnTouchUp();
		}
		
		if(facebookTouchUpHit)
		{
			facebookTouchUpHit = false;
			
			completeScreenBRAIN.facebookOnTouchUpHit();
		}
		
		
		
		
		if(creditsLinkTouchDown)
		{
			creditsLinkTouchDown = false;
			
			completeScreenBRAIN.creditLinkOnTouchDown();
		}
		
		if(creditsLinkTouchUp)
		{
			creditsLinkTouchUp = false;
			
			completeScreenBRAIN.creditLinkOnTouchUp();
		}
		
		if(creditsLinkTouchUpHit)
		{
			creditsLinkTouchUpHit = false;
			
			completeScreenBRAIN.creditLinkOnTouchUpHit();
		}
	}

	/// <summary>
	/// useInput starts false, so no touch is read until this is called.
	/// </summary>
	public void enableInput()
	{
		useInput = true;
	}

	public void disableInput()
	{
		useInput = false;
	}
}
