/*
 * Drives a seven-page help screen. A GUITexture shows one of helpTextures, and each page has its
 * own array of GUIText elements. languageSetup copies the chosen language's per-page elements into
 * the working arrays help1Text to help7Text and picks the back button. helpTextureIndex then steps
 * the page, swaps the texture, updates the "n/7" counter, shows the current page's text and hides
 * the text of the neighbouring pages. resetHelpMenu goes back to page one and hides the last page
 * that was shown.
 */
using UnityEngine;

public class CONTROL_helpScreen : MonoBehaviour
{
	public GUITexture helpScreenGUI;
	public Texture2D[] helpTextures;
	/// <summary>
	/// helpIndex is the zero-based page, clamped to the range of helpTextures.
	/// </summary>
	public int helpIndex;
	public GUIText helpBackButton;
	public GUIText helpPageCount;
	/// <summary>
	/// help1Text to help7Text are the working arrays that the paging code shows and hides. Each
	/// must be at least as long as the language arrays copied into it.
	/// </summary>
	public GUIText[] help1Text;
	public GUIText[] help2Text;
	public GUIText[] help3Text;
	public GUIText[] help4Text;
	public GUIText[] help5Text;
	public GUIText[] help6Text;
	public GUIText[] help7Text;
	public GUIText[] help1TextEN;
	public GUIText[] help1TextFR;
	public GUIText[] help1TextDE;
	public GUIText[] help2TextEN;
	public GUIText[] help2TextFR;
	public GUIText[] help2TextDE;
	public GUIText[] help3TextEN;
	public GUIText[] help3TextFR;
	public GUIText[] help3TextDE;
	public GUIText[] help4TextEN;
	public GUIText[] help4TextFR;
	public GUIText[] help4TextDE;
	public GUIText[] help5TextEN;
	public GUIText[] help5TextFR;
	public GUIText[] help5TextDE;
	public GUIText[] help6TextEN;
	public GUIText[] help6TextFR;
	public GUIText[] help6TextDE;
	public GUIText[] help7TextEN;
	public GUIText[] help7TextFR;
	public GUIText[] help7TextDE;
	/// <summary>
	/// Indexed directly by the language index passed to languageSetup.
	/// </summary>
	public GUIText[] helpBackButtonENFRDE;
	/// <summary>
	/// Holds the zero-based page last shown; resetHelpMenu reads it to know which page's text to
	/// hide.
	/// </summary>
	int currentHelpSlide;
	private void Awake( )
	{
		this.helpScreenGUI.texture = this.helpTextures[0];
	}

	/// <summary>
	/// Shows page one's text and the page counter, for a caller that wants them visible without
	/// calling languageSetup again.
	/// </summary>
	public void languageElementsVis( )
	{
		for (int i = 0; i < this.help1Text.Length; i++)
		{
			this.help1Text[i].enabled = true;
		}

		this.helpPageCount.enabled = true;
	}

	/// <summary>
	/// Only indices 0, 1 and 2 copy text arrays; any other index copies nothing. The back-button
	/// lookup below uses languageIndex directly, so it must be a valid index into
	/// helpBackButtonENFRDE.
	/// </summary>
	public void languageSetup( int languageIndex )
	{
		switch (languageIndex)
		{
		case 0:
			this.languageArrayTransfer(1, this.help1TextEN);
			this.languageArrayTransfer(2, this.help2TextEN);
			this.languageArrayTransfer(3, this.help3TextEN);
			this.languageArrayTransfer(4, this.help4TextEN);
			this.languageArrayTransfer(5, this.help5TextEN);
			this.languageArrayTransfer(6, this.help6TextEN);
			this.languageArrayTransfer(7, this.help7TextEN);
			break;
		case 1:
			this.languageArrayTransfer(1, this.help1TextFR);
			this.languageArrayTransfer(2, this.help2TextFR);
			this.languageArrayTransfer(3, this.help3TextFR);
			this.languageArrayTransfer(4, this.help4TextFR);
			this.languageArrayTransfer(5, this.help5TextFR);
			this.languageArrayTransfer(6, this.help6TextFR);
			this.languageArrayTransfer(7, this.help7TextFR);
			break;
		case 2:
			this.languageArrayTransfer(1, this.help1TextDE);
			this.languageArrayTransfer(2, this.help2TextDE);
			this.languageArrayTransfer(3, this.help3TextDE);
			this.languageArrayTransfer(4, this.help4TextDE);
			this.languageArrayTransfer(5, this.help5TextDE);
			this.languageArrayTransfer(6, this.help6TextDE);
			this.languageArrayTransfer(7, this.help7TextDE);
			break;
		}

		this.helpBackButton = this.helpBackButtonENFRDE[languageIndex];
		this.helpBackButton.enabled = true;
		// This enables page one's text like languageElementsVis does, but leaves the page counter
		// as it is.
		for (int i = 0; i < this.help1Text.Length; i++)
		{
			this.help1Text[i].enabled = true;
		}

	}

	/// <summary>
	/// Copies element references slot by slot into the working array chosen by varIndex (1 to 7).
	/// The working array keeps its length. If the language array is shorter, later slots keep their
	/// old elements; if it is longer, the indexing goes out of range.
	/// </summary>
	private void languageArrayTransfer( int varIndex, GUIText[] helpTextLanguage )
	{
		for (int i = 0; i < helpTextLanguage.Length; i++)
		{
			switch (varIndex)
			{
			case 1:
				this.help1Text[i] = helpTextLanguage[i];
				break;
			case 2:
				this.help2Text[i] = helpTextLanguage[i];
				break;
			case 3:
				this.help3Text[i] = helpTextLanguage[i];
				break;
			case 4:
				this.help4Text[i] = helpTextLanguage[i];
				break;
			case 5:
				this.help5Text[i] = helpTextLanguage[i];
				break;
			case 6:
				this.help6Text[i] = helpTextLanguage[i];
				break;
			case 7:
				this.help7Text[i] = helpTextLanguage[i];
				break;
			}
		}

	}

	public void helpTextureIndex( bool scrollPlus )
	{
		if (scrollPlus)
		{
			this.helpIndex++;
		}
		else
		{
			this.helpIndex--;
		}

		// For example, on the last page (index 6) a plus step gives 7, which is clamped back to 6.
		// The texture and the "7/7" counter stay the same.
		this.helpIndex = Mathf.Clamp(this.helpIndex, 0, this.helpTextures.Length - 1);
		this.helpScreenGUI.texture = this.helpTextures[this.helpIndex];
		// The total of 7 is fixed in the text, so the counter is right only while there are seven
		// textures.
		this.helpPageCount.text = this.helpIndex + 1 + "/7";
		// Each call moves at most one page, so only the text of adjacent pages can still be
		// visible and only those are hidden. disableHelpText takes one-based page numbers: page
		// index 0 hides page 2, and index 6 hides page 6.
		switch (this.helpIndex)
		{
		case 0:
			for (int i = 0; i < this.help1Text.Length; i++)
			{
				this.help1Text[i].enabled = true;
			}

			this.disableHelpText(2);
			break;
		case 1:
			for (int i = 0; i < this.help2Text.Length; i++)
			{
				this.help2Text[i].enabled = true;
			}

			this.disableHelpText(1);
			this.disableHelpText(3);
			break;
		case 2:
			for (int i = 0; i < this.help3Text.Length; i++)
			{
				this.help3Text[i].enabled = true;
			}

			this.disableHelpText(2);
			this.disableHelpText(4);
			break;
		case 3:
			for (int i = 0; i < this.help4Text.Length; i++)
			{
				this.help4Text[i].enabled = true;
			}

			this.disableHelpText(3);
			this.disableHelpText(5);
			break;
		case 4:
			for (int i = 0; i < this.help5Text.Length; i++)
			{
				this.help5Text[i].enabled = true;
			}

			this.disableHelpText(4);
			this.disableHelpText(6);
			break;
		case 5:
			for (int i = 0; i < this.help6Text.Length; i++)
			{
				this.help6Text[i].enabled = true;
			}

			this.disableHelpText(5);
			this.disableHelpText(7);
			break;
		case 6:
			for (int i = 0; i < this.help7Text.Length; i++)
			{
				this.help7Text[i].enabled = true;
			}

			this.disableHelpText(6);
			break;
		}

		this.currentHelpSlide = this.helpIndex;
	}

	/// <summary>
	/// helpPage is one-based, from 1 to 7. Any other value does nothing.
	/// </summary>
	private void disableHelpText( int helpPage )
	{
		switch (helpPage)
		{
		case 1:
			for (int i = 0; i < this.help1Text.Length; i++)
			{
				this.help1Text[i].enabled = false;
			}

			break;
		case 2:
			for (int i = 0; i < this.help2Text.Length; i++)
			{
				this.help2Text[i].enabled = false;
			}

			break;
		case 3:
			for (int i = 0; i < this.help3Text.Length; i++)
			{
				this.help3Text[i].enabled = false;
			}

			break;
		case 4:
			for (int i = 0; i < this.help4Text.Length; i++)
			{
				this.help4Text[i].enabled = false;
			}

			break;
		case 5:
			for (int i = 0; i < this.help5Text.Length; i++)
			{
				this.help5Text[i].enabled = false;
			}

			break;
		case 6:
			for (int i = 0; i < this.help6Text.Length; i++)
			{
				this.help6Text[i].enabled = false;
			}

			break;
		case 7:
			for (int i = 0; i < this.help7Text.Length; i++)
			{
				this.help7Text[i].enabled = false;
			}

			break;
		}

	}

	public void resetHelpMenu( )
	{
		this.helpIndex = 0;
		this.helpPageCount.text = "1/7";
		this.helpScreenGUI.texture = this.helpTextures[0];
		// Adding 1 converts the zero-based slide to disableHelpText's numbering; for example,
		// slide 4 hides page 5. Page one's text is not re-enabled here.
		this.disableHelpText(this.currentHelpSlide + 1);
	}
}
