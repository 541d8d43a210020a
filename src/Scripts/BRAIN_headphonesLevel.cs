/*
 * Shows a localized text screen for a fixed time and then returns to the main menu. Start styles
 * the text for the language saved in PlayerPrefs and starts a fade-in. After 3.5 seconds fadeAway
 * starts a fade to black. 1.5 seconds after that, exitToMenu loads the main menu scene, so the
 * screen lasts 5 seconds in all.
 */
using UnityEngine;

public class BRAIN_headphonesLevel : MonoBehaviour
{
	public CONTROL_fadeToBlack fadeToBlackCONTROL;
	public touchFunctions_GUITEXT headPhonesTextFuncs;
	public Font russianFont;

	private void Start( )
	{
		this.languageSetup();
		this.fadeToBlackCONTROL.fadeToWhite();
		// Invoke looks the method up by its name string, so renaming fadeAway silently stops the
		// sequence. The 3.5 s counts from the start of the fade-in.
		base.Invoke("fadeAway", 3.5f);
	}

	private void fadeAway( )
	{
		this.fadeToBlackCONTROL.fadeToBlack();
		// The 1.5 s gap lets the fade to black play before the scene changes. With the 3.5 s
		// before it, the scene switches 5 s after Start.
		base.Invoke("exitToMenu", 1.5f);
	}

	private void exitToMenu( )
	{
		Application.LoadLevel("mainMenuLevel");
	}

	private void languageSetup( )
	{
		// GetInt returns 0 when the key is missing, so English is used by default. Values outside
		// 0 to 9 reach default, and the text keeps the content, position and scale it has in the
		// scene.
		switch (PlayerPrefs.GetInt("selectedLanguage"))
		{
		case 0:
			this.headPhonesTextFuncs.languageEnglish();
			this.headPhonesTextFuncs.guiTextPosLocal(new Vector3(0.001517057f, 0.04357463f, 0.15f));
			this.headPhonesTextFuncs.guiTextScaleLocal(new Vector3(0.156818f, 0.156818f, 0.156818f));
			return;
		case 1:
			this.headPhonesTextFuncs.languageFrench();
			this.headPhonesTextFuncs.guiTextPosLocal(new Vector3(0f, 0.0458836f, 0.15f));
			this.headPhonesTextFuncs.guiTextScaleLocal(new Vector3(0.1411362f, 0.1411362f, 0.1411362f));
			return;
		case 2:
			this.headPhonesTextFuncs.languageGerman();
			this.headPhonesTextFuncs.guiTextPosLocal(new Vector3(0.008774459f, 0.04587156f, 0.15f));
			this.headPhonesTextFuncs.guiTextScaleLocal(new Vector3(0.156818f, 0.156818f, 0.156818f));
			return;
		case 3:
			this.headPhonesTextFuncs.languageSpanish();
			this.headPhonesTextFuncs.guiTextPosLocal(new Vector3(0.001517057f, 0.04357463f, 0.15f));
			this.headPhonesTextFuncs.guiTextScaleLocal(new Vector3(0.1364316f, 0.1364316f, 0.1364316f));
			return;
		case 4:
			this.headPhonesTextFuncs.languageItalian();
			this.headPhonesTextFuncs.guiTextPosLocal(new Vector3(0.001517057f, 0.04079956f, 0.15f));
			this.headPhonesTextFuncs.guiTextScaleLocal(new Vector3(0.1214242f, 0.1214242f, 0.1214242f));
			return;
		case 5:
			this.headPhonesTextFuncs.languagePortuguese();
			this.headPhonesTextFuncs.guiTextPosLocal(new Vector3(0.001517057f, 0.04079956f, 0.15f));
			this.headPhonesTextFuncs.guiTextScaleLocal(new Vector3(0.1396378f, 0.1396378f, 0.1396378f));
			return;
		case 6:
			// Only the Russian case swaps the font, and it does so before the Russian text is
			// applied.
			this.headPhonesTextFuncs.switchFont(this.russianFont);
			this.headPhonesTextFuncs.languageRussian();
			this.headPhonesTextFuncs.guiTextPosLocal(new Vector3(0.001517057f, 0.05047819f, 0.15f));
			this.headPhonesTextFuncs.guiTextScaleLocal(new Vector3(0.1452233f, 0.1452233f, 0.1452233f));
			return;
		case 7:
			// The Chinese case sets only the position, so the scale stays as authored in the
			// scene.
			this.headPhonesTextFuncs.languageChinese();
			this.headPhonesTextFuncs.guiTextPosLocal(new Vector3(0.001517057f, 0.02881044f, 0.15f));
			return;
		case 8:
			this.headPhonesTextFuncs.languageJapanese();
			this.headPhonesTextFuncs.guiTextPosLocal(new Vector3(0.001517057f, 0.02730828f, 0.15f));
			this.headPhonesTextFuncs.guiTextScaleLocal(new Vector3(0.08540893f, 0.08540893f, 0.08540893f));
			return;
		case 9:
			this.headPhonesTextFuncs.languageKorean();
			this.headPhonesTextFuncs.guiTextPosLocal(new Vector3(0.001517057f, 0.02764682f, 0.15f));
			this.headPhonesTextFuncs.guiTextScaleLocal(new Vector3(0.08436687f, 0.08436687f, 0.08436687f));
			return;
		default:
			return;
		}

	}
}
