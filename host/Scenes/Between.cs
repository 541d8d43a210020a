// The scenes between levels: loading screen, cutscenes and the egg stats screen.
using UnityEngine;

namespace Host
{
	/// <summary>
	/// Builders for the scenes shown between levels. Each wires a controller script to GUI objects
	/// made by Make; the cutscene and stats screen input scripts start switched off and are handed
	/// to their controller.
	/// </summary>
	public static class Between
	{
		// The ten language texts of a touchFunctions_GUITEXT, in the game's language order.
		public static touchFunctions_GUITEXT Lang(touchFunctions_GUITEXT t, params string[] s)
		{
			// Make.Say reads texts[0] to texts[9], so callers must pass all ten strings in
			// language order; fewer throws IndexOutOfRangeException.
			Make.Say(t, s);
			t.selectCol = new Color(1f, 0.8f, 0.2f, 1f);
			return t;
		}

		/// <summary>
		/// Tags for the ten language slots, in Make.Say's order; Slide indexes them 0 to 9.
		/// </summary>
		static readonly string[] codes = { "EN", "FR", "DE", "ES", "IT", "PT", "RU", "ZH", "JA", "KO" };

		// Placeholder story text of a slide, marked with its language.
		static touchFunctions_GUITEXT Slide(touchFunctions_GUITEXT t, string name)
		{
			string[] s = new string[10];
			// For example, "cutSceneB1 slide 2" becomes "cutSceneB1 slide 2 (EN)" in slot 0 and
			// "cutSceneB1 slide 2 (KO)" in slot 9.
			for (int i = 0; i < 10; i++) s[i] = name + " (" + codes[i] + ")";
			return Lang(t, s);
		}

		[Scene("loadingScreen")]
		static void LoadingScreen()
		{
			Make.MainCamera(new Vector3(0f, 0f, -10f));
			loadingScreen l = Make.Script<loadingScreen>("loadingScreen");
			l.fadeToBlackCONTROL = Make.Fade();
			l.titleTextFuncs = Make.TextButton("titleText", 0.5f, 0.6f);
			l.loadingTextTouchFuncs = Lang(Make.TextButton("loadingText", 0.5f, 0.3f),
				"Loading...", "Chargement...", "Laden...", "Cargando...", "Caricamento...", "Carregando...",
				"Загрузка...", "加载中...", "ロード中...", "로딩 중...");
			// The colour goes on the GUIText that TextButton's component sits on.
			l.loadingTextTouchFuncs.GetComponent<GUIText>().color = new Color(0f, 0.047f, 0.329f, 0.6f);
			l.russianFont = new Font("russianFont");
		}

		[Scene("cutSceneA1", "cutSceneB1")]
		static void Cutscene(string name)
		{
			Make.MainCamera(new Vector3(0f, 0f, -10f));
			// cutSceneA1 gets four slides and any other name gets three. theEnd is set only for
			// cutSceneB1, and both scenes go on to doorRoomLevel1 through the loading screen.
			int slides = name == "cutSceneA1" ? 4 : 3;
			CONTROL_cutscenes c = Make.Script<CONTROL_cutscenes>("CONTROL_cutscenes");
			c.theEnd = name == "cutSceneB1";
			c.useLoadingScreen = true;
			c.nextLevelName = "doorRoomLevel1";
			c.cinematicTexts = new touchFunctions_GUITEXT[slides];
			c.cinematicImages = new touchFunctions_GUITEXTURE[slides];
			// Image i and text i are paired by index and start disabled. Names count from 1, so
			// index 0 is name_image1 and name_text1.
			for (int i = 0; i < slides; i++)
			{
				c.cinematicImages[i] = Make.Button(name + "_image" + (i + 1), 0.5f, 0.6f, 0.6f, 0.6f, false);
				c.cinematicTexts[i] = Slide(Make.TextButton(name + "_text" + (i + 1), 0.5f, 0.22f, "", false), name + " slide " + (i + 1));
			}
			c.continuePaper = Make.Button("continuePaper", 0.88f, 0.1f, 0.2f, 0.12f);
			c.continueText = Lang(Make.TextButton("continueText", 0.88f, 0.1f),
				"Continue", "Continuer", "Weiter", "Continuar", "Continua", "Continuar", "Продолжить", "继续", "続ける", "계속");
			c.AudioNodePaper = Make.Audio(c.gameObject);
			c.AudioClipPaper = Make.Clips("paper", 3);
			c.fadeToBlackCONTROL = Make.Fade();
			c.russianFont = new Font("russianFont");

			input_touch_cinematics touch = c.gameObject.AddComponent<input_touch_cinematics>();
			touch.cutscenesCONTROL = c;
			// The touch script's continue button is continuePaper's own GUITexture, so a hit on
			// the paper counts as continue.
			touch.continueButton = c.continuePaper.GetComponent<GUITexture>();
			touch.enabled = false;
			input_mfi_cinematics mfi = c.gameObject.AddComponent<input_mfi_cinematics>();
			mfi.cutscenesCONTROL = c;
			mfi.enabled = false;
			c.cinematicsTouchInput = touch;
			c.cinematicsMfiInput = mfi;
		}

		[Scene("statsScreen")]
		static void StatsScreen()
		{
			Make.MainCamera(new Vector3(0f, 0f, -10f));
			BRAIN_statsScreen s = Make.Script<BRAIN_statsScreen>("BRAIN_statsScreen");
			// The AudioSource's clip and eggPopAudioClip are two separate AudioClip objects that
			// share a name.
			Make.Audio(s.gameObject).clip = Make.Clip("eggPop");
			s.eggPopAudioClip = Make.Clip("eggPop");
			s.newDoorAudioClip = Make.Clip("newDoor");
			s.newCostumeAudioClip = Make.Clip("newCostume");
			s.unlockPtcs = new ParticleSystem[4];
			// Four unlock particle systems, named unlockPtc0 to unlockPtc3.
			for (int i = 0; i < 4; i++) s.unlockPtcs[i] = Make.Particles("unlockPtc" + i);

			GameObject music = Make.Obj("MUSICNODE");
			Make.Audio(music);
			s.musicCONTROL = music.AddComponent<CONTROL_music>();
			s.fadeToBlackCONTROL = Make.Fade();

			s.eggTitleText = Lang(Make.TextButton("eggTitleText", 0.5f, 0.85f),
				"Eggs collected", "Oeufs récoltés", "Gesammelte Eier", "Huevos recogidos", "Uova raccolte", "Ovos apanhados",
				"Собрано яиц", "收集的蛋", "集めた卵", "모은 계란");
			s.eggStatTextFuncs = Make.TextButton("eggStatText", 0.5f, 0.65f);
			s.newHatFuncs = Make.Button("newHat", 0.3f, 0.42f, 0.25f, 0.15f, false);
			s.newDoorFuncs = Make.Button("newDoor", 0.7f, 0.42f, 0.25f, 0.15f, false);
			// Ten textures each, named newHat_0 to newHat_9 and newDoor_0 to newDoor_9.
			s.newHatTextures = Make.Texs("newHat_", 10);
			s.newDoorTextures = Make.Texs("newDoor_", 10);

			// Retry, costume and continue sit at x 0.2, 0.5 and 0.8 along the bottom. Each text
			// sits on its button, and all start disabled.
			s.retryTouchFuncs = Make.Button("retryButton", 0.2f, 0.15f, 0.25f, 0.15f, false);
			s.retryText = Lang(Make.TextButton("retryText", 0.2f, 0.15f, "", false),
				"Retry", "Réessayer", "Nochmal", "Reintentar", "Riprova", "Repetir", "Повтор", "重试", "リトライ", "재시도");
			s.costumeTouchFuncs = Make.Button("costumeButton", 0.5f, 0.15f, 0.25f, 0.15f, false);
			s.costumeText = Lang(Make.TextButton("costumeText", 0.5f, 0.15f, "", false),
				"Costume", "Costume", "Kostüm", "Disfraz", "Costume", "Fato", "Костюм", "服装", "コスチューム", "의상");
			s.continueTouchFuncs = Make.Button("continueButton", 0.8f, 0.15f, 0.25f, 0.15f, false);
			s.continueText = Lang(Make.TextButton("continueText", 0.8f, 0.15f, "", false),
				"Continue", "Continuer", "Weiter", "Continuar", "Continua", "Continuar", "Продолжить", "继续", "続ける", "계속");
			s.russianFont = new Font("russianFont");

			input_touch_eggStatsScreen touch = s.gameObject.AddComponent<input_touch_eggStatsScreen>();
			touch.statsScreenBRAIN = s;
			touch.touchButtonContinue = s.continueTouchFuncs.GetComponent<GUITexture>();
			touch.touchButtonCostume = s.costumeTouchFuncs.GetComponent<GUITexture>();
			touch.touchButtonRetry = s.retryTouchFuncs.GetComponent<GUITexture>();
			touch.inputMode = 3;
			touch.enabled = false;
			// The pickwalk script stays enabled and is shared by the controller input script and
			// the stats brain.
			pickwalk_eggStatsScreen pick = s.gameObject.AddComponent<pickwalk_eggStatsScreen>();
			pick.statsScreenBRAIN = s;
			input_mfi_eggStatsScreen mfi = s.gameObject.AddComponent<input_mfi_eggStatsScreen>();
			mfi.statsScreenBRAIN = s;
			mfi.pickwalkEggStats = pick;
			mfi.enabled = false;
			s.touchInputScript = touch;
			s.mfiInputScript = mfi;
			s.eggStatsPickwalk = pick;
			s.gameObject.AddComponent<statsScreenLanguage>();

			Make.Script<BRAIN_gameCenterStatsScreen>("BRAIN_gameCenter");
		}
	}
}
