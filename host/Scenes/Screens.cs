// The screens around the game: costume room, credits, completion and help.
using UnityEngine;

namespace Host
{
	public static class ScreenScenes
	{
		/// <summary>
		/// Each screen builds its own music object: an audio source primed with the "music" clip,
		/// plus a CONTROL_music whose musicFile holds the two clips from Make.Clips("music", 2);
		/// the brain that receives it calls musicFadeout before leaving.
		/// </summary>
		static CONTROL_music Music()
		{
			GameObject go = Make.Obj("music");
			Make.Audio(go).clip = Make.Clip("music");
			CONTROL_music m = go.AddComponent<CONTROL_music>();
			m.musicFile = Make.Clips("music", 2);
			return m;
		}

		/// <summary>
		/// Shows texts[0] and hands the whole array to Make.Say, so texts must hold at least one
		/// string or the indexing throws; callers pass ten strings, English first and Korean last.
		/// </summary>
		static touchFunctions_GUITEXT Label(string name, float x, float y, bool enabled, params string[] texts)
		{
			touchFunctions_GUITEXT t = Make.Say(Make.TextButton(name, x, y, texts[0], enabled), texts);
			t.selectCol = new Color(1f, 1f, 1f, 1f);
			return t;
		}

		// The costume room's hats, in order; a level's dodo wears them by the same index ("currentHat").
		public static readonly string[] hatNames =
		{
			"viking", "paperBag", "oldFriend", "cactus", "target", "sunHat", "brain", "horns", "bandage", "jester",
			"warrior", "bowler", "trap", "chief", "candle", "knight", "mask", "friend", "wizard", "crown",
		};

		[Scene("costumeLevel")]
		static void Costume()
		{
			Make.MainCamera(new Vector3(0f, 1f, -6f));
			CONTROL_fadeToBlack fade = Make.Fade();
			CONTROL_music music = Music();

			GameObject dodo = Make.Obj("dodo");
			BRAIN_dodoCostumeLevel dodoBrain = dodo.AddComponent<BRAIN_dodoCostumeLevel>();
			dodoBrain.dodoHeadJoint = Make.Obj("dodoHeadJoint", new Vector3(0f, 1.5f, 0f), null, dodo.transform).transform;
			// The array is sized from hatNames, so slot i always holds the hat named hatNames[i],
			// and adding a name adds a hat here with no other change.
			dodoBrain.hatVisCostumeLevel = new costumeLevel_hatVis[hatNames.Length];
			for (int i = 0; i < hatNames.Length; i++)
			{
				GameObject hat = Make.Obj("hat_" + hatNames[i], new Vector3(0f, 1.8f, 0f), null, dodoBrain.dodoHeadJoint);
				// Each hat's renderer starts disabled, so every hat begins hidden, and only its
				// costumeLevel_hatVis keeps a reference to it.
				Renderer r = hat.AddComponent<Renderer>();
				r.enabled = false;
				costumeLevel_hatVis vis = hat.AddComponent<costumeLevel_hatVis>();
				vis.hatRenderers = new[] { r };
				vis.hatPTCs = new[] { Make.Particles("hatPtc_" + hatNames[i], hat.transform) };
				// Every fifth hat uses particles: i % 5 == 4 holds for indices 4, 9, 14 and 19,
				// which are target, jester, candle and crown.
				vis.usePtcs = i % 5 == 4;
				dodoBrain.hatVisCostumeLevel[i] = vis;
			}

			GameObject hud = Make.Obj("costumeHUD");
			GUI_HUD_costumeTouchBrain brain = hud.AddComponent<GUI_HUD_costumeTouchBrain>();
			language_costumeLevel language = hud.AddComponent<language_costumeLevel>();
			input_touch_costumeRoom touch = hud.AddComponent<input_touch_costumeRoom>();
			input_mfi_costumeRoom mfi = hud.AddComponent<input_mfi_costumeRoom>();
			pickwalk_costumeRoom pickwalk = hud.AddComponent<pickwalk_costumeRoom>();
			// Touch and controller input both start disabled; the HUD brain receives both scripts
			// and the pickwalker below.
			touch.enabled = false;
			mfi.enabled = false;

			brain.dodoCostumeLevel = dodoBrain;
			brain.musicCONTROL = music;
			brain.fadeToBlackCONTROL = fade;
			// The continue button and its label are both created with false, unlike the menu and
			// hat ones, and each label takes its button's position so the text lies on the button.
			brain.menuFuncs = Make.Button("menuButton", 0.1f, 0.9f, 0.15f, 0.12f);
			brain.continueFuncs = Make.Button("continueButton", 0.9f, 0.1f, 0.15f, 0.12f, false);
			brain.hatFuncs = Make.Button("hatButton", 0.5f, 0.1f, 0.15f, 0.12f);
			brain.menuTextFuncs = Label("menuText", 0.1f, 0.9f, true,
				"Menu", "Menu", "Menü", "Menú", "Menu", "Menu", "Меню", "菜单", "メニュー", "메뉴");
			brain.continueTextFuncs = Label("continueText", 0.9f, 0.1f, false,
				"Continue", "Continuer", "Weiter", "Continuar", "Continua", "Continuar", "Продолжить", "继续", "続ける", "계속");
			brain.touchInputScript = touch;
			brain.mfiInputScript = mfi;
			brain.costumePickwalker = pickwalk;

			// The hat title is made without strings, while the two labels are the very objects the
			// HUD brain holds, so both scripts act on one text each.
			language.hatTitleText = Make.TextButton("hatTitleText", 0.5f, 0.85f);
			language.continueGuiText = brain.continueTextFuncs;
			language.menuGuiText = brain.menuTextFuncs;
			language.russianFont = new Font("russianFont");
			dodoBrain.costumeLevelLanguage = language;
			dodoBrain.costumeTouchBrainGUIHUD = brain;

			// The touch script gets the bare GUITextures of the three buttons, while the HUD brain
			// keeps their touchFunctions wrappers.
			touch.mainMenuButton = brain.menuFuncs.guiTexture;
			touch.continueButton = brain.continueFuncs.guiTexture;
			touch.hatButton = brain.hatFuncs.guiTexture;
			touch.costumeBRAIN = brain;
			touch.dodoBrain = dodoBrain;
			mfi.pickwalkControl = pickwalk;
			mfi.dodoBrain = dodoBrain;
			pickwalk.costumeBRAIN = brain;
			pickwalk.dodoBrain = dodoBrain;
		}

		// The credits and the completion screen share one layout; the completion screen also reports the achievement.
		[Scene("creditLevel", "completionLevel")]
		static void Congrats(string name)
		{
			// Only "creditLevel" selects the credits layout; any other name, in practice
			// "completionLevel", builds the completion screen.
			bool credits = name == "creditLevel";
			Make.MainCamera(new Vector3(0f, 0f, -10f));
			GameObject go = Make.Obj(credits ? "creditsBRAIN" : "completionBRAIN");
			BRAIN_completionScreen brain = go.AddComponent<BRAIN_completionScreen>();
			input_touch_congratsCredits touch = go.AddComponent<input_touch_congratsCredits>();
			input_mfi_congratsCredits mfi = go.AddComponent<input_mfi_congratsCredits>();
			pickwalk_congratsCredits pickwalk = go.AddComponent<pickwalk_congratsCredits>();
			brain.fadeToBlackCONTROL = Make.Fade();
			brain.musicCONTROL = Music();
			// Menu sits top left as on the costume screen, and review, twitter and facebook sit
			// across the bottom at x 0.3, 0.5 and 0.7.
			brain.menuTouchFuncs = Make.Button("menuButton", 0.1f, 0.9f, 0.15f, 0.12f);
			brain.reviewTouchFuncs = Make.Button("reviewButton", 0.3f, 0.1f, 0.15f, 0.12f);
			brain.twitterTouchFuncs = Make.Button("twitterButton", 0.5f, 0.1f, 0.15f, 0.12f);
			brain.facebookTouchFuncs = Make.Button("facebookButton", 0.7f, 0.1f, 0.15f, 0.12f);
			// The matching hit handlers of BRAIN_completionScreen open these with
			// Application.OpenURL.
			brain.reviewURL = "amzn://apps/android?p=com.GalteRio.DodoMasterAM";
			brain.twitterURL = "https://twitter.com/GalteRio";
			brain.facebookURL = "https://www.facebook.com/GalteRio";
			brain.touchInputScript = touch;
			brain.mfiInputScript = mfi;
			brain.pickwalkControl = pickwalk;
			touch.completeScreenBRAIN = brain;
			touch.menuGuiButton = brain.menuTouchFuncs.guiTexture;
			touch.reviewGuiButton = brain.reviewTouchFuncs.guiTexture;
			touch.twitterGuiButton = brain.twitterTouchFuncs.guiTexture;
			touch.facebookGuiButton = brain.facebookTouchFuncs.guiTexture;
			mfi.pickwalkControl = pickwalk;
			pickwalk.completionScreenBRAIN = brain;
			if (credits)
			{
				Make.Text("creditsText", 0.5f, 0.6f, "Dodo Master\nGalteRio");
				brain.creditLinkText = Make.TextButton("creditsLinkText", 0.5f, 0.4f, "www.galterio.com", true, 300f, 40f);
				// The completion brain calls guiTextSelectCol on this text on touch down and
				// guiTextDefaultCol on touch up.
				brain.creditLinkText.selectCol = new Color(1f, 1f, 1f, 1f);
				brain.creditLinkURL = "http://www.galterio.com";
				// Only the credits layout hands the touch script this GUIText and sets inCredits;
				// on the completion screen the link fields stay unset.
				touch.creditsLinkButton = brain.creditLinkText.guiText;
				touch.inCredits = true;
			}
			else
			{
				Make.Text("congratsText", 0.5f, 0.6f, "Congratulations!");
				// Only the completion layout sets gameCenterBRAIN, and the brain's Start sends
				// achievementGameComplete only when it is non-null, so the credits never report
				// the achievement.
				brain.gameCenterBRAIN = go.AddComponent<BRAIN_gameCenterCompletionScreen>();
			}
		}

		/// <summary>
		/// Returns a one-element array with the text for page, named "help", then the 1-based page,
		/// then the language tag; page 0 with "EN" gives "help1EN".
		/// </summary>
		static GUIText[] HelpTexts(string language, string[] pages, int page)
		{
			return new[] { Make.Text("help" + (page + 1) + language, 0.5f, 0.2f, pages[page], false) };
		}

		/// <summary>
		/// Rows are English, French and German, each with seven strings, one per help page; Help
		/// reads indices 0 to 6 of every row, so a shorter row throws.
		/// </summary>
		static readonly string[][] helpPages =
		{
			new[] { "Walk left and right", "Jump", "Collect the eggs", "Mind the traps", "Find the key", "Open the doors", "Wear the hats" },
			new[] { "Marche à gauche et à droite", "Saute", "Ramasse les œufs", "Attention aux pièges", "Trouve la clé", "Ouvre les portes", "Porte les chapeaux" },
			new[] { "Lauf nach links und rechts", "Spring", "Sammle die Eier", "Vorsicht vor Fallen", "Finde den Schlüssel", "Öffne die Türen", "Trag die Hüte" },
		};

		[Scene("helpScreen")]
		static void Help()
		{
			Make.MainCamera(new Vector3(0f, 0f, -10f));
			GameObject go = Make.Obj("helpBRAIN");
			CONTROL_helpScreen help = go.AddComponent<CONTROL_helpScreen>();
			TOUCH_separateHelpScreen touch = go.AddComponent<TOUCH_separateHelpScreen>();
			help.helpScreenGUI = Make.Texture("helpScreen", 0.5f, 0.55f, 0.8f, 0.6f);
			help.helpTextures = Make.Texs("helpPage", 7);
			help.helpPageCount = Make.Text("helpPageCount", 0.5f, 0.9f, "1/7");
			// Seven pages per language, each page a one-text array from HelpTexts, later copied
			// into the seven named fields for that language.
			GUIText[][] en = new GUIText[7][], fr = new GUIText[7][], de = new GUIText[7][];
			for (int p = 0; p < 7; p++)
			{
				en[p] = HelpTexts("EN", helpPages[0], p);
				fr[p] = HelpTexts("FR", helpPages[1], p);
				de[p] = HelpTexts("DE", helpPages[2], p);
			}
			help.help1TextEN = en[0]; help.help2TextEN = en[1]; help.help3TextEN = en[2]; help.help4TextEN = en[3];
			help.help5TextEN = en[4]; help.help6TextEN = en[5]; help.help7TextEN = en[6];
			help.help1TextFR = fr[0]; help.help2TextFR = fr[1]; help.help3TextFR = fr[2]; help.help4TextFR = fr[3];
			help.help5TextFR = fr[4]; help.help6TextFR = fr[5]; help.help7TextFR = fr[6];
			help.help1TextDE = de[0]; help.help2TextDE = de[1]; help.help3TextDE = de[2]; help.help4TextDE = de[3];
			help.help5TextDE = de[4]; help.help6TextDE = de[5]; help.help7TextDE = de[6];
			// The fields without a language suffix get one slot each, left empty here, while the
			// EN, FR and DE ones already hold a text.
			help.help1Text = new GUIText[1]; help.help2Text = new GUIText[1]; help.help3Text = new GUIText[1]; help.help4Text = new GUIText[1];
			help.help5Text = new GUIText[1]; help.help6Text = new GUIText[1]; help.help7Text = new GUIText[1];
			// One back label per language, ordered EN, FR, DE as in helpPages, all at the same
			// spot and made with false.
			help.helpBackButtonENFRDE = new[]
			{
				Make.Text("backEN", 0.1f, 0.9f, "Back", false, 120f, 50f),
				Make.Text("backFR", 0.1f, 0.9f, "Retour", false, 120f, 50f),
				Make.Text("backDE", 0.1f, 0.9f, "Zurück", false, 120f, 50f),
			};
			touch.helpScreenCONTROL = help;
			touch.buttonHelpPlus = Make.Texture("helpPlus", 0.9f, 0.1f, 0.1f, 0.1f);
			touch.buttonHelpMinus = Make.Texture("helpMinus", 0.1f, 0.1f, 0.1f, 0.1f);
			// Only the fade's animation is handed on; nothing else in this scene references the
			// CONTROL_fadeToBlack that owns it.
			touch.fadeToBlackAnim = Make.Fade().fadeAnim;
		}
	}
}
