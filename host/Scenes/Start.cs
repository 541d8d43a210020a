// The first screens: splash, the first-start check, the language screen and the headphone screen.
using UnityEngine;

namespace Host
{
	public static class StartScenes
	{
		[Scene("splashScreen")]
		static void Splash()
		{
			GuiAspectRatio_splashScreen splash = Make.Script<GuiAspectRatio_splashScreen>("splashBRAIN");
			// One full-screen background per aspect ratio, all made with false, handed over in the
			// order 4x3, 3x2, 16x9.
			splash.bgPlanes = new[]
			{
				Make.Texture("splash_4x3", 0.5f, 0.5f, 1f, 1f, false),
				Make.Texture("splash_3x2", 0.5f, 0.5f, 1f, 1f, false),
				Make.Texture("splash_16x9", 0.5f, 0.5f, 1f, 1f, false),
			};
			splash.fadeToBlackCONTROL = Make.Fade();
		}

		[Scene("cleanPlayLevel")]
		static void CleanPlay() { Make.Script<freshPlayScreen>("freshPlayBRAIN"); }

		/// <summary>
		/// This order fixes each language's index: button i is placed by LanguageButton(i) and
		/// wired to the field for languages[i] below.
		/// </summary>
		static readonly string[] languages = { "English", "French", "German", "Spanish", "Italian", "Portuguese", "Russian", "Chinese", "Japanese", "Korean" };

		// Ten language buttons in two columns of five.
		public static Vector2 LanguageButton(int index) { return new Vector2(index % 2 == 0 ? 0.3f : 0.7f, 0.8f - 0.15f * (index / 2)); }

		[Scene("languageScreen")]
		static void Language()
		{
			Camera cam = Make.MainCamera(new Vector3(0f, 0f, -10f));
			TOUCH_BRAIN_languageScreen brain = Make.Script<TOUCH_BRAIN_languageScreen>("languageBRAIN");
			Make.Audio(brain.gameObject).clip = Make.Clip("select");
			brain.camTrans = cam.transform;
			brain.pressPtcsTRANS = Make.Obj("pressPtcs").transform;
			brain.pressPtcs = new[] { Make.Particles("pressPtcA"), Make.Particles("pressPtcB") };
			brain.fadeToBlackCONTROL = Make.Fade();

			// All four input scripts share the brain's object; touch and controller start disabled
			// while the keyboard script stays enabled, and the keyboard and controller scripts
			// both drive the same pickwalker.
			input_touch_languageScreen touch = brain.gameObject.AddComponent<input_touch_languageScreen>();
			input_mfi_languageScreen mfi = brain.gameObject.AddComponent<input_mfi_languageScreen>();
			pickwalk_languageScreen pickwalk = brain.gameObject.AddComponent<pickwalk_languageScreen>();
			input_keyboard_languageScreen keyboard = brain.gameObject.AddComponent<input_keyboard_languageScreen>();
			touch.enabled = false;
			mfi.enabled = false;
			brain.inputTouchLanguage = touch;
			brain.inputMfiLanguage = mfi;
			brain.pickwalkBrain = pickwalk;
			touch.languageScreenBrain = brain;
			mfi.pickwalkBrain = pickwalk;
			keyboard.pickwalkBrain = pickwalk;
			pickwalk.languageTouchBrain = brain;

			touchFunctions_GUITEXTURE[] b = new touchFunctions_GUITEXTURE[languages.Length];
			for (int i = 0; i < b.Length; i++)
			{
				Vector2 p = LanguageButton(i);
				b[i] = Make.Button("button" + languages[i], p.x, p.y, 0.3f, 0.12f);
			}
			// These fixed indices must match the languages array; reordering it without changing
			// these lines would hand one language's button to another language's field.
			brain.buttonEnglish = b[0]; brain.buttonFrench = b[1]; brain.buttonGerman = b[2]; brain.buttonSpanish = b[3]; brain.buttonItalian = b[4];
			brain.buttonPortuguese = b[5]; brain.buttonRussian = b[6]; brain.buttonChinese = b[7]; brain.buttonJapanese = b[8]; brain.buttonKorean = b[9];
			touch.guiEnglish = b[0].guiTexture; touch.guiFrench = b[1].guiTexture; touch.guiGerman = b[2].guiTexture; touch.guiSpanish = b[3].guiTexture;
			touch.guiItalian = b[4].guiTexture; touch.guiPortuguese = b[5].guiTexture; touch.guiRussian = b[6].guiTexture;
			touch.guiChinese = b[7].guiTexture; touch.guiJapanese = b[8].guiTexture; touch.guiKorean = b[9].guiTexture;
		}

		[Scene("headphoneLevel")]
		static void Headphones()
		{
			BRAIN_headphonesLevel brain = Make.Script<BRAIN_headphonesLevel>("headphonesBRAIN");
			brain.fadeToBlackCONTROL = Make.Fade();
			brain.russianFont = new Font("russianFont");
			// The text sits at (0, 0) under a holder at (0.5, 0.5), so moving the holder moves the
			// text.
			GameObject holder = Make.Obj("headphonesTextHolder", new Vector3(0.5f, 0.5f, 0f));
			touchFunctions_GUITEXT text = Make.TextButton("headphonesText", 0f, 0f);
			text.transform.parent = holder.transform;
			// Ten strings in the same language order as the languages array, English first.
			brain.headPhonesTextFuncs = Make.Say(text, "Best played with headphones", "Jouez avec un casque", "Am besten mit Kopfhörern",
				"Mejor con auriculares", "Meglio con le cuffie", "Melhor com fones de ouvido", "Лучше играть в наушниках", "最好戴耳机", "ヘッドホン推奨", "헤드폰 사용 권장");
		}
	}
}
