/*
 * Touch input for the standalone help screen. Start applies the saved language through
 * CONTROL_helpScreen, takes the back button that this selects, and blocks touches until the
 * fade-in clip ends. Each new touch on the plus or minus button turns the page. A touch on the
 * back button freezes input and fades to black, and the main menu loads after the clip's length.
 */
using System.Collections;
using UnityEngine;

public class TOUCH_separateHelpScreen : MonoBehaviour
{
	public GUITexture buttonHelpPlus;
	public GUITexture buttonHelpMinus;
	public GUIText buttonBack;
	Vector2 tempTouchPos;
	public CONTROL_helpScreen helpScreenCONTROL;
	int languageIndex;
	bool freezeTouch;
	public Animation fadeToBlackAnim;
	private void Start( )
	{
		this.languageIndex = PlayerPrefs.GetInt("selectedLanguage");
		this.helpScreenCONTROL.languageSetup(this.languageIndex);
		// This must run after languageSetup, because that call picks helpBackButton for the
		// language.
		this.buttonBack = this.helpScreenCONTROL.helpBackButton;
		this.freezeTouch = true;
		this.fadeToWhite();
	}

	private void Update( )
	{
		if (Input.touches.Length > 0)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				this.tempTouchPos = Input.GetTouch(i).position;
				// Only touches in the Began phase act, so holding a finger does not repeat a page
				// step. A touch that hits several buttons triggers each one.
				if (Input.GetTouch(i).phase == TouchPhase.Began)
				{
					this.tempTouchPos = Input.GetTouch(i).position;
					if (this.buttonHelpPlus.HitTest(this.tempTouchPos) && !this.freezeTouch)
					{
						this.helpScreenCONTROL.helpTextureIndex(true);
					}

					if (this.buttonHelpMinus.HitTest(this.tempTouchPos) && !this.freezeTouch)
					{
						this.helpScreenCONTROL.helpTextureIndex(false);
					}

					if (this.buttonBack.HitTest(this.tempTouchPos) && !this.freezeTouch)
					{
						// Freezing first means further touches during the fade cannot start it
						// again.
						this.freezeTouch = true;
						this.fadeToBlack();
					}

				}

			}

		}

	}

	private void fadeToBlack( )
	{
		this.fadeToBlackAnim.Play("fadeToBlack_toBlack");
		base.StartCoroutine(this.fadeToBlackTimer());
	}

	private IEnumerator fadeToBlackTimer( )
	{
		yield return new WaitForSeconds(fadeToBlackAnim["fadeToBlack_toBlack"].length);
		Application.LoadLevel("mainMenuLevel");
		yield break;
	}

	private void fadeToWhite( )
	{
		this.fadeToBlackAnim.Play("fadeToBlack_toWhite");
		base.StartCoroutine(this.fadeToWhiteTimer());
	}

	private IEnumerator fadeToWhiteTimer( )
	{
		yield return new WaitForSeconds(fadeToBlackAnim["fadeToBlack_toWhite"].length);
		// Touches are accepted only once the fade-in clip has had its full length.
		this.freezeTouch = false;
		yield break;
	}
}
