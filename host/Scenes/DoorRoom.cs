// The door room and the final level: the gameplay level plus door locks, the exit door and start positions
// (door room), or the final trigger (final level). Along z: door locks at z 5 (dungeonLevel1) and 8
// (prisonLevel1), the exit door at z 11 (a solid box from 1 to 3 up: it blocks the dodo until it has risen
// by 1, as it stands on a later visit), BRAIN_game's exit at z 12; start positions at z 0 and 9.5.
using UnityEngine;

namespace Host
{
	/// <summary>
	/// Both builders start from Gameplay.BuildLevel and then reach its objects by tag. Tagged
	/// dereferences FindWithTag's result directly, so BRAIN_game and BRAIN_GUI_HUD must exist.
	/// </summary>
	public static class DoorRoom
	{
		/// <summary>
		/// Parallel to doorZ: door i opens rooms[i] at z doorZ[i]. The loop runs over rooms and
		/// indexes doorZ, so the two lengths must match.
		/// </summary>
		static readonly string[] rooms = { "dungeonLevel1A", "prisonLevel1A" };
		static readonly float[] doorZ = { 5f, 8f };

		static T Tagged<T>(string tag) where T : Component { return GameObject.FindWithTag(tag).GetComponent<T>(); }

		// A message texture shown by TRIGGER_tutMessage, in each language's version.
		static TRIGGER_tutMessage Message(string name, float y, BRAIN_language language)
		{
			// Each message gets a disabled button at (0.5, y), 0.4 by 0.12 of the screen, plus ten
			// textures named name_0 to name_9.
			GameObject go = Make.Obj(name + "Message");
			TRIGGER_tutMessage m = go.AddComponent<TRIGGER_tutMessage>();
			m.languageBRAIN = language;
			m.tutGuis = Make.Button(name, 0.5f, y, 0.4f, 0.12f, false);
			m.textureVersions = Make.Texs(name + "_", 10);
			return m;
		}

		[Scene("doorRoomLevel1")]
		static void Build(string name)
		{
			GameObject dodo = Gameplay.BuildLevel(name);
			BRAIN_state state = Tagged<BRAIN_state>("BRAIN_game");
			state.inDoorRoom = true;
			BRAIN_keys keys = state.GetComponent<BRAIN_keys>();
			BRAIN_guiHudTouch hud = Tagged<BRAIN_guiHudTouch>("BRAIN_GUI_HUD");
			Engine.AwakeLast(hud); // in the door room its Awake greys the pause menu's Doors button
			hud.GetComponent<input_touch_gameplay>().useDoorLock = true;
			languageSetup_gameplay languageSetup = hud.GetComponent<languageSetup_gameplay>();
			languageSetup.inDoorRoom = true;
			BRAIN_language language = Make.Script<BRAIN_language>("BRAIN_language");

			// The lock button's texts and its show / hide animation.
			touchFunctions_GUITEXT enterText = languageSetup.doorLockEnterFuncs = Between.Lang(Make.TextButton("doorLockEnterText", 0.5f, 0.2f, "", false),
				"Enter", "Entrer", "Betreten", "Entrar", "Entra", "Entrar", "Войти", "进入", "入る", "들어가기");
			// Enter and Unlock share the spot (0.5, 0.2) and both start hidden.
			touchFunctions_GUITEXT unlockText = languageSetup.doorLockUnlockFuncs = Between.Lang(Make.TextButton("doorLockUnlockText", 0.5f, 0.2f, "", false),
				"Unlock", "Déverrouiller", "Aufschließen", "Abrir", "Sblocca", "Destrancar", "Открыть", "解锁", "解錠", "잠금 해제");
			GUI_doorLock lockGui = hud.doorLockTouchFuncs.gameObject.AddComponent<GUI_doorLock>();
			lockGui.lockButtonParent = hud.doorLockTouchFuncs.transform;
			Make.Anim(lockGui.gameObject, "GUI_smoothShow", 1f, "GUI_smoothHide", 1f);

			// The door stats display (basket and count) the stat orb flies to.
			BRAIN_collectionBaskets baskets = hud.GetComponent<BRAIN_collectionBaskets>();
			baskets.doorStatsGui.gameObject.tag = "HUD_doorStatsGui";
			Make.Anim(baskets.doorStatsGui.gameObject, "GUI_smoothShow", 1f);
			touchFunctions_GUITEXTURE statsGui = baskets.doorStatsGui.gameObject.AddComponent<touchFunctions_GUITEXTURE>();
			// One stats text and one stats GUI are shared by every lock trigger and jewel below.
			touchFunctions_GUITEXT statsText = Make.TextButton("doorStatsText", 0.5f, 0.85f, "", false);
			statsText.gameObject.tag = "HUD_doorStatsText";
			Make.Anim(statsText.gameObject, "GUI_smoothShow", 1f);
			baskets.statBasketTrans.gameObject.tag = "TRANS_statsBasket";

			// The trigger box spans y 0 to 2 and z 10.5 to 11.5. The solid door geometry below
			// spans y 1 to 3 and z 11 to 12.
			TRIGGER_exitDoor exit = Make.Script<TRIGGER_exitDoor>("exitDoor", null, new Vector3(0f, 1f, 11f));
			Make.Box(exit.gameObject, new Vector3(4f, 2f, 1f), true);
			exit.languageBRAIN = language;
			exit.doorTrans = Make.Box(Make.Obj("exitDoorGeo", new Vector3(0f, 2f, 11.5f)), new Vector3(4f, 2f, 1f)).transform;
			exit.wheelTrans = Make.Obj("exitDoorWheel", new Vector3(1.5f, 3f, 11.5f)).transform;
			// At y 3, the top of the door geometry.
			exit.maxHeight = Make.Obj("exitDoorMaxHeight", new Vector3(0f, 3f, 11.5f)).transform;
			exit.doorAudio = Make.Audio(exit.gameObject);
			exit.doorOpeningClip = Make.Clip("doorOpening");
			exit.doorOpenFinalClip = Make.Clip("doorOpenFinal");
			exit.beckonToExitGUI = Message("exitBeckon", 0.75f, language);
			exit.rejectFromExitGUI = Message("exitReject", 0.75f, language);
			// A single egg reminder, shared by both lock triggers.
			TRIGGER_tutMessage eggReminder = Message("eggReminder", 0.65f, language);

			// Triggers are stored at their doorIndexNum, so exit.doorLockTrigger[i] is the lock of
			// rooms[i].
			exit.doorLockTrigger = new TRIGGER_doorLock[rooms.Length];
			for (int i = 0; i < rooms.Length; i++)
			{
				Vector3 at = new Vector3(0f, 1f, doorZ[i]);
				GameObject door = Make.Obj("doorLock_" + rooms[i], at);
				// The box is added disabled and spans y 0 to 2 and 0.75 either side of the door;
				// for example, door 0 covers z 4.25 to 5.75.
				Make.Box(door, new Vector3(4f, 2f, 1.5f), true).enabled = false;
				TRIGGER_doorLock lockTrigger = door.AddComponent<TRIGGER_doorLock>();
				lockTrigger.roomName = rooms[i];
				lockTrigger.doorIndexNum = i;
				lockTrigger.languageBRAIN = language;
				lockTrigger.exitDoorTRIGGER = exit;
				lockTrigger.doorStatsTextFuncs = statsText;
				lockTrigger.doorStatsGuiFuncs = statsGui;
				lockTrigger.doorLockEnterTextFuncs = enterText;
				lockTrigger.doorLockUnlockTextFuncs = unlockText;
				lockTrigger.doorLockGuiFuncs = hud.doorLockTouchFuncs;
				lockTrigger.guiHudTouchBRAIN = hud;
				lockTrigger.eggReminderGUI = eggReminder;
				lockTrigger.keyBRAIN = keys;
				exit.doorLockTrigger[i] = lockTrigger;

				// The jewel stands 1.5 above the lock point, at y 2.5. The lit geometry and glow
				// start off, and the unlit one on.
				Transform jewelAt = Make.Obj("lockJewel_" + rooms[i], at + new Vector3(0f, 1.5f, 0f)).transform;
				brain_lockJewel jewel = lockTrigger.lockJewelBrain = jewelAt.gameObject.AddComponent<brain_lockJewel>();
				jewel.sparklePTC = Make.Particles("jewelSparkles", jewelAt);
				jewel.unlitJewelGeo = Make.Obj("jewelUnlit", jewelAt.position, null, jewelAt).AddComponent<Renderer>();
				jewel.litJewelGeo = Make.Obj("jewelLit", jewelAt.position, null, jewelAt).AddComponent<Renderer>();
				jewel.jewelGlow = Make.Obj("jewelGlow", jewelAt.position, null, jewelAt).AddComponent<Renderer>();
				jewel.litJewelGeo.enabled = jewel.jewelGlow.enabled = false;
				jewel.statTrans = Make.Obj("statOrb", jewelAt.position, null, jewelAt).transform;
				jewel.statTrail = jewel.statTrans.gameObject.AddComponent<TrailRenderer>();
				jewel.statTrail.enabled = false;
				jewel.statsBasketPTC = Make.Particles("statsBasketPtc", jewelAt);
				jewel.statsBasketPtcTRANS = jewel.statsBasketPTC.transform;
				jewel.statsJewelPtc = Make.Particles("statsJewelPtc", jewelAt);
				jewel.jewelAudio = Make.Audio(jewelAt.gameObject);
				jewel.statsPingAudio = Make.Audio(jewel.statTrans.gameObject);
				jewel.doorStatsTextFuncs = statsText;
				jewel.doorStatsGuiFuncs = statsGui;
			}

			// The first-door announcement, switched on until a door has been opened.
			TRIGGER_tutMessage firstDoor = Message("firstDoor", 0.75f, language);
			// Placed at z 2, before the first lock. Its collider starts disabled.
			firstDoor.transform.position = new Vector3(0f, 1f, 2f);
			CONTROL_firstAnnounce announce = Make.Script<CONTROL_firstAnnounce>("CONTROL_firstAnnounce");
			announce.messageCollider = Make.Box(firstDoor.gameObject, new Vector3(4f, 2f, 1f), true);
			announce.messageCollider.enabled = false;

			// The camera rig rides with the dodo (shakey and camera below it) and holds the start position's height.
			Transform shakey = GameObject.FindWithTag("shakeyCAM").transform;
			// The rig is parented to the dodo at its position, and shakey is moved under the rig,
			// so the camera moves with the dodo.
			GameObject rig = Make.Obj("cameraRig", dodo.transform.position, null, dodo.transform);
			shakey.parent = rig.transform;
			CONTROL_initialPosition initial = Make.Script<CONTROL_initialPosition>("CONTROL_initialPosition", "doorRoomInitPosControl");
			initial.dodoTrans = dodo.transform;
			initial.camTrans = rig.transform;
			initial.cameraParentNode = rig;
			initial.smoothLocSwitchCAM = rig.AddComponent<CAMERA_smoothLocationSwitch>();
			// startPos0 is Gameplay.dodoStart; startPos1 lies at z 9.5, just before the exit
			// trigger.
			initial.startPositions = new[] {
				Make.Obj("startPos0", Gameplay.dodoStart).transform,
				Make.Obj("startPos1", new Vector3(0f, 1f, 9.5f)).transform };
		}

		[Scene("finalLevel")]
		static void Final(string name)
		{
			GameObject dodo = Gameplay.BuildLevel(name);
			BRAIN_state state = Tagged<BRAIN_state>("BRAIN_game");
			state.theEnd = true;
			BRAIN_guiHudTouch hud = Tagged<BRAIN_guiHudTouch>("BRAIN_GUI_HUD");
			// The box spans y 0 to 2 and z 5.5 to 6.5.
			TRIGGER_finalLevel final = Make.Script<TRIGGER_finalLevel>("finalTrigger", null, new Vector3(0f, 1f, 6f));
			Make.Box(final.gameObject, new Vector3(4f, 2f, 1f), true);
			final.dodoAnimBRAIN = dodo.GetComponent<BRAIN_dodoAnim>();
			final.guiHudBrain = hud;
			final.stateBRAIN = state;
			// Both input scripts are taken from the HUD object that the gameplay level built.
			final.touchInputScript = hud.GetComponent<input_touch_gameplay>();
			final.mfiInputScript = hud.GetComponent<input_mfi_gameplay>();
		}
	}
}
