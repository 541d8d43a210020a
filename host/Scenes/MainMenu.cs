// The main menu (mainMenuLevel) and the older 3-D menu (mainMenuTouchLevel).
using UnityEngine;

namespace Host
{
	/// <summary>
	/// Builds two menu scenes entirely in code, each in its own scene-tagged method. Both create a
	/// camera at z -10, a brain object carrying the menu scripts, the buttons grouped under movable
	/// parents, particle systems, a music controller and a Game Center object, and then store
	/// cross-references among them. In the 2-D scene, Label and Button lay a localized text over a
	/// grey texture at the same position. The input block copies button references out of the
	/// brain, so every button must be built before it runs. The 3-D scene keeps three languages in
	/// index-aligned arrays instead of the ten-part strings.
	/// </summary>
	public static class MainMenu
	{
		// Each label in the game's ten languages: EN FR DE ES IT PT RU ZH JA KO.
		const string play = "Play|Jouer|Spielen|Jugar|Gioca|Jogar|Играть|开始|プレイ|플레이";
		const string tutorial = "Tutorial|Tutoriel|Tutorial|Tutorial|Tutorial|Tutorial|Обучение|教程|チュートリアル|튜토리얼";
		const string costumes = "Costumes|Costumes|Kostüme|Disfraces|Costumi|Fantasias|Костюмы|服装|コスチューム|의상";
		const string options = "Options|Options|Optionen|Opciones|Opzioni|Opções|Настройки|选项|オプション|옵션";
		const string language = "Language|Langue|Sprache|Idioma|Lingua|Idioma|Язык|语言|言語|언어";
		const string music = "Music|Musique|Musik|Música|Musica|Música|Музыка|音乐|音楽|음악";
		const string reset = "Reset|Réinitialiser|Zurücksetzen|Reiniciar|Azzera|Reiniciar|Сброс|重置|リセット|초기화";
		const string credits = "Credits|Crédits|Credits|Créditos|Riconoscimenti|Créditos|Авторы|制作人员|クレジット|제작진";
		const string back = "Back|Retour|Zurück|Atrás|Indietro|Voltar|Назад|返回|戻る|뒤로";
		const string resetBody = "Delete all progress?|Effacer toute la progression ?|Gesamten Fortschritt löschen?|¿Borrar todo el progreso?|Cancellare tutti i progressi?|Apagar todo o progresso?|Удалить весь прогресс?|删除所有进度？|すべての進行状況を削除しますか？|모든 진행 상황을 삭제할까요?";
		const string yes = "Yes|Oui|Ja|Sí|Sì|Sim|Да|是|はい|예";
		const string no = "No|Non|Nein|No|No|Não|Нет|否|いいえ|아니요";
		const string buyFull = "Buy the full game|Acheter le jeu complet|Vollversion kaufen|Comprar el juego completo|Compra il gioco completo|Comprar o jogo completo|Купить полную версию|购买完整版|完全版を購入|정식 버전 구매";

		/// <summary>
		/// Creates a text button with an empty string, parents it, and hands the ten split entries
		/// to Make.Say; for example, "Yes|Oui|...|예" becomes a ten-element array. w and h default
		/// to 0, and only the reset Yes and No labels pass a size (160 by 60).
		/// </summary>
		static touchFunctions_GUITEXT Label(string name, float x, float y, string texts, Transform parent, bool enabled = true, float w = 0f, float h = 0f)
		{
			touchFunctions_GUITEXT t = Make.TextButton(name, x, y, "", enabled, w, h);
			t.transform.parent = parent;
			string[] s = texts.Split('|');
			Make.Say(t, s);
			// Orange highlight colour, and a scale that grows from 1 to 1.2 (20% larger) on touch.
			t.selectCol = new Color(1f, 0.6f, 0f, 1f);
			t.defaultTouchScale = new Vector3(1f, 1f, 1f);
			t.largeTouchScale = new Vector3(1.2f, 1.2f, 1.2f);
			return t;
		}

		/// <summary>
		/// Default size is 0.3 by 0.09, and the default colour is a half-transparent grey (alpha
		/// 0.5), so the label placed at the same x and y shows through on top.
		/// </summary>
		static touchFunctions_GUITEXTURE Button(string name, float x, float y, Transform parent, float w = 0.3f, float h = 0.09f)
		{
			touchFunctions_GUITEXTURE b = Make.Button(name, x, y, w, h);
			b.transform.parent = parent;
			b.defaultCol = new Color(0.5f, 0.5f, 0.5f, 0.5f);
			return b;
		}

		/// <summary>
		/// The page is created with no parent at (x, y, 0), and exitX is stored in exitPosX; both
		/// main pages pass 0.25 for x and for exitX.
		/// </summary>
		static CONTROL_mainMenuPage Page(string name, float x, float y, float exitX)
		{
			CONTROL_mainMenuPage p = Make.Script<CONTROL_mainMenuPage>(name, null, new Vector3(x, y, 0f));
			p.exitPosX = exitX;
			return p;
		}

		[Scene("mainMenuLevel")]
		static void Build()
		{
			// The camera sits at z -10, on the other side of the origin from the background planes
			// at z 10.
			Make.MainCamera(new Vector3(0f, 0f, -10f));
			GameObject brainGo = Make.Obj("BRAIN_mainMenu");
			BRAIN_mainMenu brain = brainGo.AddComponent<BRAIN_mainMenu>();
			input_touch_mainMenu touch = brainGo.AddComponent<input_touch_mainMenu>();
			input_mfi_mainMenu mfi = brainGo.AddComponent<input_mfi_mainMenu>();
			input_keyboard_mainMenu keyboard = brainGo.AddComponent<input_keyboard_mainMenu>();
			pickwalk_mainMenu pickwalk = brainGo.AddComponent<pickwalk_mainMenu>();
			// Only the keyboard and pickwalk components start enabled; touch and MFi input are
			// added but switched off.
			touch.enabled = false;
			mfi.enabled = false;
			brain.audioNode = Make.Audio(brainGo);
			brain.firePuffSound = Make.Clip("firePuff");
			brain.pingSound = Make.Clip("ping");
			brain.russianFont = new Font("russianFont");

			// particles
			brain.menuPtc1 = Make.Particles("menuPtc1");
			// menuPtcTRANS must be set before menuPtc2 is made, because menuPtc2 is passed that
			// transform; the splash pair at 73 and 74 follows the same order.
			brain.menuPtcTRANS = brain.menuPtc1.transform;
			brain.menuPtc2 = Make.Particles("menuPtc2", brain.menuPtcTRANS);
			brain.splashPtc1 = Make.Particles("splashPtc1");
			brain.splashPtcTRANS = brain.splashPtc1.transform;
			brain.splashPtc2 = Make.Particles("splashPtc2", brain.splashPtcTRANS);
			brain.largeSplash1 = Make.Particles("largeSplash1");
			brain.largeSplash2 = Make.Particles("largeSplash2");
			brain.resetPtc1 = Make.Particles("resetPtc1");
			brain.resetPtcTRANS = brain.resetPtc1.transform;
			brain.tutorialPtc = Make.Particles("tutorialPtc");
			brain.tutorialPtcTRANS = brain.tutorialPtc.transform;

			// page 1: play, tutorial, costumes, options
			CONTROL_mainMenuPage page1 = Page("mainMenuPage1", 0.25f, 0.4f, 0.25f);
			Transform p1 = page1.transform;
			// Rows are 0.14 apart (0.70, 0.56, 0.42, 0.28), and each button and its label share
			// one position.
			brain.touchFuncsPlay = Button("buttonPlay", 0.25f, 0.70f, p1);
			brain.playGuiText = Label("textPlay", 0.25f, 0.70f, play, p1);
			brain.touchFuncsTutorial = Button("buttonTutorial", 0.25f, 0.56f, p1);
			brain.tutorialGuiText = Label("textTutorial", 0.25f, 0.56f, tutorial, p1);
			brain.touchFuncsCostumes = Button("buttonCostumes", 0.25f, 0.42f, p1);
			brain.costumesGuiText = Label("textCostumes", 0.25f, 0.42f, costumes, p1);
			brain.touchFuncsOptions = Button("buttonOptions", 0.25f, 0.28f, p1);
			brain.optionsGuiText = Label("textOptions", 0.25f, 0.28f, options, p1);

			// page 2: language, music, reset, credits, back
			CONTROL_mainMenuPage page2 = Page("mainMenuPage2", 0.25f, 0.4f, 0.25f);
			Transform p2 = page2.transform;
			// Five rows fit here by using a 0.12 step, from 0.72 down to 0.24.
			brain.touchFuncsLanguage = Button("buttonLanguage", 0.25f, 0.72f, p2);
			brain.languageGuiText = Label("textLanguage", 0.25f, 0.72f, language, p2);
			brain.touchFuncsMusic = Button("buttonMusic", 0.25f, 0.60f, p2);
			brain.musicGuiText = Label("textMusic", 0.25f, 0.60f, music, p2);
			// The mark holds "X" in all ten slots, so every language shows the same character; it
			// sits at x 0.43, right of the Music label at 0.25, and is later handed to the music
			// controller as musicOffGui.
			touchFunctions_GUITEXT musicOff = Label("textMusicOff", 0.43f, 0.60f, "X|X|X|X|X|X|X|X|X|X", p2);
			musicOff.guiText.text = "X";
			brain.touchFuncsReset = Button("buttonReset", 0.25f, 0.48f, p2);
			brain.resetGuiText = Label("textReset", 0.25f, 0.48f, reset, p2);
			brain.touchFuncsCredits = Button("buttonCredits", 0.25f, 0.36f, p2);
			brain.creditsGuiText = Label("textCredits", 0.25f, 0.36f, credits, p2);
			brain.touchFuncsBack = Button("buttonBack", 0.25f, 0.24f, p2);
			brain.backGuiText = Label("textBack", 0.25f, 0.24f, back, p2);

			// reset page: shown at (0.5, 0.5), kept off to the left until then
			CONTROL_mainMenuPage resetPage = Page("mainMenuResetPage", 0.5f, 0.5f, 0.5f);
			Transform pr = resetPage.transform;
			// A 0.6 by 0.5 backing texture that starts hidden; the body, Yes and No labels are
			// also created with enabled set to false.
			brain.touchFuncsReserPaper = Button("resetPaper", 0.5f, 0.5f, pr, 0.6f, 0.5f);
			brain.touchFuncsReserPaper.guiTexture.enabled = false;
			brain.touchFuncsResetTextBody = Label("textResetBody", 0.5f, 0.6f, resetBody, pr, false);
			brain.touchFuncsResetTextYes = Label("textResetYes", 0.4f, 0.4f, yes, pr, false, 160f, 60f);
			brain.touchFuncsResetTextNo = Label("textResetNo", 0.6f, 0.4f, no, pr, false, 160f, 60f);
			// The page moves after its children are parented, so they move with it: the shift from
			// x 0.5 to -1 is -1.5, which takes Yes from x 0.4 to -1.1, left of the 0-to-1 range
			// used by the other positions.
			pr.localPosition = new Vector3(-1f, 0.5f, 0f);
			brain.mainMenuPageCONTROL1 = page1;
			brain.mainMenuPageCONTROL2 = page2;
			brain.MenuResetPage = resetPage;

			// on every page: buy full and the logo
			brain.buyFullGui = Button("buttonBuyFull", 0.8f, 0.12f, null, 0.25f, 0.1f);
			brain.buyFullText = Label("textBuyFull", 0.8f, 0.12f, buyFull, null);
			brain.logoGuiFuncs = Button("logo", 0.7f, 0.75f, null, 0.4f, 0.3f);

			// inputs
			brain.inputTouchMainMenu = touch;
			brain.inputMfiMainMenu = mfi;
			brain.inputKeyboardMenu = keyboard;
			brain.pickwalkControl = pickwalk;
			touch.mainMenuBRAIN = brain;
			// The touch input gets the texture of each button, but for Yes and No it gets the
			// GUIText, because the reset page has no texture buttons for them.
			touch.touchButtonPlay = brain.touchFuncsPlay.guiTexture;
			touch.touchButtonTutorial = brain.touchFuncsTutorial.guiTexture;
			touch.touchButtonCostumes = brain.touchFuncsCostumes.guiTexture;
			touch.touchButtonOptions = brain.touchFuncsOptions.guiTexture;
			touch.touchButtonLanguages = brain.touchFuncsLanguage.guiTexture;
			touch.touchButtonMusic = brain.touchFuncsMusic.guiTexture;
			touch.touchButtonReset = brain.touchFuncsReset.guiTexture;
			touch.touchButtonCredits = brain.touchFuncsCredits.guiTexture;
			touch.touchButtonBack = brain.touchFuncsBack.guiTexture;
			touch.touchBuyFull = brain.buyFullGui.guiTexture;
			touch.touchButtonResetYes = brain.touchFuncsResetTextYes.guiText;
			touch.touchButtonResetNo = brain.touchFuncsResetTextNo.guiText;
			// MFi and keyboard input both report to pickwalk, which holds the brain and a link
			// back to the MFi input.
			mfi.pickwalkBrain = pickwalk;
			keyboard.pickwalkBrain = pickwalk;
			pickwalk.mainMenuBRAIN = brain;
			pickwalk.inputMfi = mfi;

			// music, fade, background, Game Center
			CONTROL_music musicControl = Make.Script<CONTROL_music>("MUSIC");
			Make.Audio(musicControl.gameObject);
			// Loads two "menuMusic" clips; inMainMenu and musicOffGui are set only in this scene.
			musicControl.musicFile = Make.Clips("menuMusic", 2);
			musicControl.isForMusic = true;
			musicControl.inMainMenu = true;
			musicControl.musicOffGui = musicOff;
			brain.musicCONTROL = musicControl;
			brain.fadeToBlackCONTROL = Make.Fade();

			mainMenu_BG_aspectRatio bg = Make.Script<mainMenu_BG_aspectRatio>("mainMenu_BG");
			// One background plane per name, four in all; each starts hidden, and the array length
			// follows this list.
			string[] planes = { "bg_iPad", "bg_iPhone4", "bg_iPhone5", "bg_kindle" };
			bg.bgPlanes = new Renderer[planes.Length];
			for (int i = 0; i < planes.Length; i++)
			{
				bg.bgPlanes[i] = Make.Obj(planes[i], new Vector3(0f, 0f, 10f)).AddComponent<Renderer>();
				bg.bgPlanes[i].enabled = false;
			}

			// The Game Center object gets an empty offline array and is not stored on the brain,
			// unlike in BuildTouch.
			Make.Script<BRAIN_gameCenterMM>("BRAIN_gameCenterMM").archieveOfflineStringArray = new string[0];
		}

		// The older 3-D menu: buttons are boxes tagged MM_*, seen by the main camera at (0, 0, -10).
		[Scene("mainMenuTouchLevel")]
		static void BuildTouch()
		{
			Make.MainCamera(new Vector3(0f, 0f, -10f));
			GameObject brainGo = Make.Obj("BRAIN_mainMenuTouch");
			BRAIN_mainMenuTouch brain = brainGo.AddComponent<BRAIN_mainMenuTouch>();
			// The audio source is added but not kept, unlike in Build.
			Make.Audio(brainGo);
			brain.buttonPressAudioClip = Make.Clip("buttonPress");
			brain.firePuffAudioClip = Make.Clip("firePuff");
			// The language script and the brain reference each other.
			mainMenuLanguage lang = Make.Script<mainMenuLanguage>("mainMenuLanguage");
			lang.mainMenuTouchBRAIN = brain;
			brain.mainMenuLanguageScript = lang;

			// two menus side by side: the main menu right of centre, the settings menu 4.9 to its left
			GameObject mainMenu = Make.Obj("mainMenu");
			GameObject settingsMenu = Make.Obj("settingsMenu");
			// Index 0 is the main menu and index 1 is the settings menu; both get the same pair of
			// animations.
			brain.menuParentTrans = new[] { mainMenu.transform, settingsMenu.transform };
			brain.MainMenuAnim = Make.Anim(mainMenu, "MainMenu_dropDown", 1f, "MainMenu_sideArrive", 1f);
			brain.SettingsMenuAnim = Make.Anim(settingsMenu, "MainMenu_dropDown", 1f, "MainMenu_sideArrive", 1f);
			// These three arrays are aligned by index. For example, i = 4 gives tag "MM_language",
			// name "language", y 1.5 and, since i is 4 or more, the settings parent. The settings
			// rows skip y 0.5, which the music button takes later.
			string[] tags = { "MM_start", "MM_tutorial", "MM_costume", "MM_settings", "MM_language", "MM_reset", "MM_credits", "MM_backToMenu" };
			string[] names = { "play", "tutorial", "costume", "settings", "language", "reset", "credits", "back" };
			float[] ys = { 1.5f, 0.5f, -0.5f, -1.5f, 1.5f, -0.5f, -1.5f, -2.5f };
			string[] langs = { "EN", "FR", "DE" };
			// Arrays are indexed as [language][button], with 0 = EN, 1 = FR, 2 = DE.
			Renderer[][] labels = { new Renderer[8], new Renderer[8], new Renderer[8] };
			Transform[][] trans = { new Transform[8], new Transform[8], new Transform[8] };
			for (int i = 0; i < 8; i++)
			{
				// Boxes are 0.8 high on rows 1 apart, which leaves a gap of 0.2 between buttons.
				GameObject b = Make.Obj("MM_" + names[i], new Vector3(2.45f, ys[i], 0f), tags[i], (i < 4 ? mainMenu : settingsMenu).transform);
				Make.Box(b, new Vector3(2f, 0.8f, 0.2f));
				for (int l = 0; l < 3; l++)
				{
					// Each language label starts at its button's position as a hidden child, and
					// the language script receives all three sets.
					labels[l][i] = Make.Obj(names[i] + "_" + langs[l], b.transform.position, null, b.transform).AddComponent<Renderer>();
					labels[l][i].enabled = false;
					trans[l][i] = labels[l][i].transform;
				}
			}
			lang.mainMenuEN = labels[0]; lang.mainMenuFR = labels[1]; lang.mainMenuDE = labels[2];
			lang.mainMenuTransEN = trans[0]; lang.mainMenuTransFR = trans[1]; lang.mainMenuTransDE = trans[2];

			// Fills the y 0.5 slot left free among the settings rows; it has its own on and off
			// renderers per language, all hidden.
			GameObject musicButton = Make.Obj("MM_music", new Vector3(2.45f, 0.5f, 0f), "MMmusic", settingsMenu.transform);
			Make.Box(musicButton, new Vector3(2f, 0.8f, 0.2f));
			lang.musicOnENFRDE = new Renderer[3];
			lang.musicOffENFRDE = new Renderer[3];
			// Allocated here but filled only after the reset message exists.
			lang.resetMenuENFRDE = new Renderer[3];
			for (int l = 0; l < 3; l++)
			{
				lang.musicOnENFRDE[l] = Make.Obj("musicOn_" + langs[l], musicButton.transform.position, null, musicButton.transform).AddComponent<Renderer>();
				lang.musicOffENFRDE[l] = Make.Obj("musicOff_" + langs[l], musicButton.transform.position, null, musicButton.transform).AddComponent<Renderer>();
				lang.musicOnENFRDE[l].enabled = lang.musicOffENFRDE[l].enabled = false;
			}
			// The move happens after all children are attached: the settings rows at local x 2.45
			// end up at -4.9 + 2.45 = -2.45, mirroring the main menu at +2.45.
			settingsMenu.transform.localPosition = new Vector3(-4.9f, 0f, 0f);

			// the reset message; its Yes and No below both menus
			GameObject resetMessage = Make.Obj("resetMessage");
			brain.resetMessageTrans = resetMessage.transform;
			brain.resetMessageAnim = Make.Anim(resetMessage, "MainMenu_dropDown", 1f);
			for (int l = 0; l < 3; l++)
			{
				lang.resetMenuENFRDE[l] = Make.Obj("resetMessage_" + langs[l], resetMessage.transform.position, null, resetMessage.transform).AddComponent<Renderer>();
				lang.resetMenuENFRDE[l].enabled = false;
			}
			// Yes and No sit at x -1.2 and 1.2, y -3.6, below the lowest menu row at -2.5.
			Make.Box(Make.Obj("MM_resetYes", new Vector3(-1.2f, -3.6f, 0f), "MM_resetYes", resetMessage.transform), new Vector3(2f, 0.8f, 0.2f));
			Make.Box(Make.Obj("MM_resetNo", new Vector3(1.2f, -3.6f, 0f), "MM_resetNo", resetMessage.transform), new Vector3(2f, 0.8f, 0.2f));
			brain.resetMessageFirePuff = new[] { Make.Particles("resetFirePuff1"), Make.Particles("resetFirePuff2") };

			// particles and fade
			brain.firePuff = Make.Particles("firePuff");
			brain.sparksPuff = Make.Particles("sparksPuff");
			brain.pressPtcs = new[] { Make.Particles("pressPtc1"), Make.Particles("pressPtc2") };
			// Only the first press particle's transform is kept.
			brain.pressPtcsTRANS = brain.pressPtcs[0].transform;
			brain.pressResetPtc = Make.Particles("pressResetPtc");
			brain.pressResetPtcTRANS = brain.pressResetPtc.transform;
			brain.tutorialReminder = Make.Particles("tutorialReminder");
			GameObject fade = Make.Obj("fadeToBlack", new Vector3(0f, 10f, 0f));
			brain.fadeToBlackTrans = fade.transform;
			brain.fadeToBlackAnim = Make.Anim(fade, "fadeToBlack_toWhite", 0.5f, "fadeToBlack_toBlack", 1f);

			CONTROL_music musicControl = Make.Script<CONTROL_music>("MUSIC");
			Make.Audio(musicControl.gameObject);
			musicControl.musicFile = Make.Clips("menuMusic", 2);
			musicControl.isForMusic = true;
			brain.musicCONTROL = musicControl;
			// Unlike in Build, this Game Center object is stored on the brain before its empty
			// offline array is set.
			brain.gameCenterMMBRAIN = Make.Script<BRAIN_gameCenterMM>("BRAIN_gameCenterMM");
			brain.gameCenterMMBRAIN.archieveOfflineStringArray = new string[0];
		}
	}
}
