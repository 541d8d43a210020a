// The tutorial level and the cage intro, both on the gameplay level (Gameplay.BuildLevel).
using System.Linq;
using UnityEngine;

namespace Host
{
	public static class TutorialScenes
	{
		/// <summary>
		/// Alpha is 0, so every tutorial text starts invisible in this dark blue.
		/// </summary>
		static readonly Color tutTextCol = new Color(0f, 0.047f, 0.329f, 0f);

		// One message in the ten languages (English .. Korean): a group per language, shown while the dodo is inside.
		static CONTROL_tutTrigger Message(string name, float z, string[] texts)
		{
			// Each message is a 4 by 2 by 2 box centred at (0, 1, z).
			GameObject go = Make.Obj(name, new Vector3(0f, 1f, z));
			Make.Box(go, new Vector3(4f, 2f, 2f), true);
			CONTROL_tutTrigger trigger = go.AddComponent<CONTROL_tutTrigger>();
			// One group per string, so group i carries the text for language i, and the trigger
			// holds them all.
			trigger.tutorialGroupCONTROL = new CONTROL_tutorialGroup[texts.Length];
			for (int i = 0; i < texts.Length; i++)
			{
				GUIText text = Make.Text(name + "Text" + i, 0.5f, 0.75f, texts[i], false);
				text.color = tutTextCol;
				CONTROL_tutorialGroup group = Make.Obj(name + "Group" + i, default(Vector3), null, go.transform).AddComponent<CONTROL_tutorialGroup>();
				group.tutGuiText = new[] { text };
				// The groups carry only text, hence noGuiTextures.
				group.noGuiTextures = true;
				trigger.tutorialGroupCONTROL[i] = group;
			}
			return trigger;
		}

		[Scene("tutorialLevel")]
		static void Tutorial()
		{
			Gameplay.BuildLevel("tutorialLevel");
			// The level's own exit is the tutorial exit; the game brain's collider is out of the way.
			GameObject game = GameObject.FindWithTag("BRAIN_game");
			// FindWithTag returns null when no object has the tag, so BuildLevel must leave a
			// tagged game brain carrying a BRAIN_state, or this line throws.
			game.transform.position = new Vector3(0f, -50f, 0f);

			// The language brain is handed only to the jump message below.
			BRAIN_language language = Make.Script<BRAIN_language>("BRAIN_language");
			LANGUAGE_tutorialLevel tutorial = Make.Script<LANGUAGE_tutorialLevel>("LANGUAGE_tutorial");
			// The triggers run along z: walk at 2, eggs at 6, the jump message at 9 and the exit
			// at 12.
			tutorial.tutTriggerCONTROL = new[]
			{
				Message("tutWalk", 2f, new[] { "Touch the arrows to walk", "Touchez les flèches pour marcher", "Berühre die Pfeile zum Gehen",
					"Toca las flechas para caminar", "Tocca le frecce per camminare", "Toque nas setas para andar", "Нажимай на стрелки, чтобы идти",
					"点击箭头行走", "矢印に触れて歩く", "화살표를 눌러 걷기" }),
				Message("tutEggs", 6f, new[] { "Collect the eggs", "Ramasse les œufs", "Sammle die Eier", "Recoge los huevos", "Raccogli le uova",
					"Apanhe os ovos", "Собирай яйца", "收集蛋", "卵を集めよう", "알을 모으세요" }),
			};

			GameObject jump = Make.Obj("tutJumpMessage", new Vector3(0f, 1f, 9f));
			Make.Box(jump, new Vector3(4f, 2f, 1f), true);
			TRIGGER_tutMessage message = jump.AddComponent<TRIGGER_tutMessage>();
			message.languageBRAIN = language;
			message.tutGuis = Make.Button("tutJumpPaper", 0.5f, 0.6f, 0.3f, 0.15f, false);
			// Ten texture versions, the same count as the ten strings each text message carries.
			message.textureVersions = Make.Texs("tutJump_", 10);

			GameObject exit = Make.Obj("tutorialExit", new Vector3(0f, 1f, 12f));
			Make.Box(exit, new Vector3(4f, 4f, 1f), true);
			// The exit trigger reuses the game brain's BRAIN_state.
			exit.AddComponent<TRIGGER_tutorialExit>().stateBRAIN = game.GetComponent<BRAIN_state>();
		}

		[Scene("cageIntroLevel")]
		static void CageIntro()
		{
			// BuildLevel returns the dodo, whose position places the cage.
			GameObject dodo = Gameplay.BuildLevel("cageIntroLevel");
			// No exit: the game brain's collider is out of the way, as in the tutorial.
			GameObject.FindWithTag("BRAIN_game").transform.position = new Vector3(0f, -50f, 0f);

			// The gameplay HUD that the cage hides until the dodo breaks out.
			BRAIN_guiHudTouch hud = GameObject.FindWithTag("BRAIN_GUI_HUD").GetComponent<BRAIN_guiHudTouch>();
			BRAIN_guiHudDisplay display = Make.Script<BRAIN_guiHudDisplay>("GUI_HUD_display", "GUI_HUD_displayBrain");
			// Seven HUD controls (d-pad left and right, attack, jump, pause, health and eggs)
			// reduced to their GUITextures; the egg counter's text goes separately into
			// gameGuiHudGuiText.
			display.gameGuiHudGuiTextures = new[] { hud.dPadLeftTouchFuncs, hud.dPadRightTouchFuncs, hud.attackTouchFuncs, hud.jumpTouchFuncs,
				hud.pauseTouchFuncs, hud.healthGuiFuncs, hud.eggGuiFuncs }.Select(b => b.guiTexture).ToArray();
			display.gameGuiHudGuiText = new[] { hud.eggTextFuncs.guiText };

			GameObject cage = Make.Obj("dodoCage", dodo.transform.position);
			CONTROL_dodoCaged caged = cage.AddComponent<CONTROL_dodoCaged>();
			caged.dodoCagePos = cage.transform;
			// The caged animation object is a child of the cage at the cage's position, and its
			// renderer is listed alongside the cage geometry's.
			caged.dodoCagedAnim = Make.Anim(Make.Obj("dodoCagedGeo", cage.transform.position, null, cage.transform),
				"dodoCaged_idle", 2f, "dodoCaged_jump", 1f);
			caged.cagedGeoRenders = new[] { caged.dodoCagedAnim.gameObject.AddComponent<Renderer>(), Make.Obj("cageGeo", cage.transform.position, null, cage.transform).AddComponent<Renderer>() };
			caged.detachDust = Make.Particles("cageDetachDust", cage.transform);
			caged.explosionDust = Make.Particles("cageExplosionDust", cage.transform);
			caged.explosionDebris = Make.Particles("cageExplosionDebris", cage.transform);

			// The smash button waits off screen until the subtitles bring it in.
			Transform buttonParent = Make.Obj("dodoCagedGui", new Vector3(0f, 10f, 0f)).transform;
			// Its y of 10.3 is 0.3 above its parent at 10; assigning a parent keeps the world
			// position, so that offset moves with the parent.
			GUITexture smash = Make.Texture("cagedSmashButton", 0.5f, 10.3f, 0.2f, 0.15f, false);
			smash.transform.parent = buttonParent;
			touchBrain_dodoCaged touch = Make.Script<touchBrain_dodoCaged>("dodoCagedTouch");
			touch.cagedSmashButtonParent = buttonParent;
			touch.cagedSmashButton = smash;
			touch.dodoCagedCONTROL = caged;
			// The cage and its touch brain point at each other.
			caged.dodoCagedTouchBrain = touch;

			// The subtitle text starts empty and fully transparent, and CONTROL_subtitles gets
			// this same text to fill.
			GUIText subtitle = Make.Text("subtitles", 0.5f, 0.2f, "", false);
			subtitle.color = new Color(1f, 1f, 1f, 0f);
			CONTROL_subtitles subtitles = subtitle.gameObject.AddComponent<CONTROL_subtitles>();
			subtitles.subtitleGUITEXT = subtitle;
			subtitles.dodoCagedGUITRANS = buttonParent;
			subtitles.dodoCagedGUITEXTURE = smash;
			caged.subtitlesCONTROL = subtitles;
		}
	}
}
