// Gameplay level (J15..J24) and the prototype level brain (J30), played through typed commands.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts a level with Start, feeds typed input through Do, and then reads the dodo's
/// transform and the game brain's components to check what the input did.
/// </summary>
public class GameplayTests : SceneTest
{
	/// <summary>
	/// The dodo is looked up by tag on every read, so the value stays right after a reload replaces
	/// the object.
	/// </summary>
	static Vector3 Dodo { get { return GameObject.FindWithTag("CharCtrl_dodo").transform.position; } }
	/// <summary>
	/// Health and eggs are separate components on the same BRAIN_game object, and both are found
	/// again on each call for the same reason.
	/// </summary>
	static BRAIN_health Health { get { return Find<BRAIN_health>("BRAIN_game"); } }
	static BRAIN_eggs Eggs { get { return Find<BRAIN_eggs>("BRAIN_game"); } }

	[Fact]
	public void J15_RunsAndWalksByTouchControllerAndKeyboard()
	{
		Start("dungeonLevel1A");
		// A one-second hold on the touch pad at 205,77 must carry the dodo past z 1.8 from its
		// start at 0.
		Do("wait 0.5", "down 205 77", "wait 1", "up");
		float touchRun = Dodo.z;
		Assert.True(touchRun > 1.8f, "touch pad right runs");
		// Three frames after the direction flips are enough for the turn animation to be playing.
		Do("hold keyboard_left", "frame 3");
		Assert.True(Named<Animation>("dodoTurn").IsPlaying("dodo_turn"));
		Do("wait 1", "release keyboard_left");
		Assert.True(Dodo.z < touchRun - 1.8f, "keyboard left runs back");
		float z = Dodo.z;
		// With the walk key held, one second covers only 0.4 to 0.7, against more than 1.8 when
		// running, so walking is checked as the slower gait.
		Do("hold keyboard_walk", "hold keyboard_right", "wait 1", "release keyboard_right", "release keyboard_walk");
		Assert.InRange(Dodo.z - z, 0.4f, 0.7f);
		z = Dodo.z;
		// The wait after plugging the controller in comes before any pad input; the last assert
		// checks that the dodo is back on the ground at height 1.
		Do("joystick on", "wait 1.1", "axis droid_dpad_H -1", "wait 1", "axis droid_dpad_H 0", "wait 0.2");
		Assert.True(Dodo.z < z - 1.8f, "controller pad left runs");
		Assert.Equal(1f, Dodo.y, 2);
	}

	[Fact]
	public void J16_JumpsAndDoubleJumps()
	{
		Start("dungeonLevel1A");
		Do("wait 0.5", "touch 942 77");
		float peak = 0f;
		// The highest point is sampled over 40 frames, because a single read could miss the top of
		// the arc.
		for (int i = 0; i < 40; i++) { Do("frame"); peak = System.Math.Max(peak, Dodo.y); }
		Assert.InRange(peak, 1.8f, 2.1f);
		// The second press comes 0.4 s after the first, while the dodo is still in the air, so it
		// counts as the double jump.
		Do("wait 0.5", "press keyboard_jump", "wait 0.4", "press keyboard_jump");
		float doublePeak = 0f;
		for (int i = 0; i < 40; i++) { Do("frame"); doublePeak = System.Math.Max(doublePeak, Dodo.y); }
		Assert.True(doublePeak > peak + 0.1f, "the second jump in the air goes higher");
		Do("wait 1", "joystick on", "wait 1.1", "key JoystickButton0", "wait 0.2");
		Assert.True(Dodo.y > 1.5f, "controller A jumps");
		Do("wait 1");
		Assert.Equal(1f, Dodo.y, 2);
	}

	[Fact]
	public void J17_SmashBreaksTheCrateAndTheLandingShakesTheCamera()
	{
		Start("dungeonLevel1A");
		// The dodo runs left to the crate, jumps and smashes in mid-air, so the landing is the
		// smash.
		Do("hold keyboard_left", "wait 1.2", "release keyboard_left", "press keyboard_jump", "wait 0.3", "press keyboard_smash");
		Transform cam = GameObject.FindWithTag("shakeyCAM").transform;
		Vector3 rest = cam.localPosition;
		bool shook = false;
		// Any of the 30 frames in which the shake camera leaves its rest position counts as a
		// shake.
		for (int i = 0; i < 30; i++) { Do("frame"); shook |= !cam.localPosition.Equals(rest); }
		// A disabled box collider on the crate is the sign that it broke.
		Assert.False(Named("crateGeo").GetComponent<BoxCollider>().enabled);
		Assert.True(shook);
		Do("wait 0.5");
		// Once the shake is over, the camera must be back exactly at rest.
		Assert.Equal(rest, cam.localPosition);
		Assert.Equal(1f, Dodo.y, 2);
	}

	[Fact]
	public void J18_EggsFlyToTheBasketAndStayCollected()
	{
		Start("dungeonLevel1A");
		Do("hold keyboard_right", "wait 2", "release keyboard_right", "wait 1");
		Assert.Equal(2, Eggs.eggsCollected);
		Assert.Contains("text \"2\"", Do("show"));
		Do("hold keyboard_right", "wait 4", "release keyboard_right", "wait 2");
		Assert.Equal("dungeonLevel1B", Level);
		// Each egg's saved flag is set when the sub-level is left, and that is what makes the eggs
		// precollected on the reload below.
		Assert.Equal(1, PlayerPrefs.GetInt("dungeonLevel1Aegg0"));
		Do("load dungeonLevel1A", "wait 0.5");
		Assert.True(Engine.sceneObjects.Where(g => g.tag == "EGG").All(g => g.GetComponent<TRIGGER_collectEggs>().preCollected));
		Assert.Contains("text \"2\"", Do("show"));
	}

	[Fact]
	public void J19_HazardHurtsAndHeartHeals()
	{
		Start("dungeonLevel1A");
		Do("hold keyboard_left", "wait 2.8", "release keyboard_left", "press keyboard_jump", "wait 0.3");
		Assert.Equal(1, Health.playerHealth);
		Assert.Equal("health1", Find<GUITexture>("GUI_HUD_health").texture.name);
		Assert.True(Find<Animation>("vignettePain").IsPlaying("painVignette_turnOn"));
		// playerHealth counts damage: 1 after the hazard, back to 0 after the heart, and the HUD
		// texture name follows it.
		Do("wait 1", "hold keyboard_right", "wait 6", "release keyboard_right");
		Assert.Equal(0, Health.playerHealth);
		Assert.Equal("health0", Find<GUITexture>("GUI_HUD_health").texture.name);
	}

	[Fact]
	public void J20_SecondHitOrEvilPitReloadsTheLevel()
	{
		Start("dungeonLevel1A");
		// A second hit 1.5 s after the first sets deadAsDodo; after four seconds the level has
		// reloaded and the dodo is at its start, (0, 1, 0).
		Do("hold keyboard_left", "wait 2.8", "release keyboard_left", "press keyboard_jump", "wait 1.5", "press keyboard_jump", "wait 0.3");
		Assert.True(Health.deadAsDodo);
		Do("wait 4");
		Assert.False(Health.deadAsDodo);
		Assert.Equal(new Vector3(0f, 1f, 0f), Dodo);
		// Running left for six seconds drops the dodo below y -2 into the pit, and that also ends
		// in a reload to the start.
		Do("hold keyboard_left", "wait 6");
		Assert.True(Dodo.y < -2f, "fell into the pit");
		Do("release keyboard_left", "wait 4");
		Assert.Equal(new Vector3(0f, 1f, 0f), Dodo);
	}

	[Fact]
	public void J42_KeyPickedUpFliesToTheKeyBasket()
	{
		Start("dungeonLevel1A");
		Do("hold keyboard_right", "wait 4.5", "release keyboard_right", "wait 1.5");
		Assert.False(Named<ParticleSystem>("keySparkles").isPlaying);
		Assert.True(Named<ParticleSystem>("keyFloorExplode").isPlaying);
		Assert.True(Named<ParticleSystem>("keyBasketExplode").isPlaying);
		Assert.False(Named<Renderer>("keyGeo").enabled);
		Assert.False(Named<TrailRenderer>("keyTrail").enabled);
		Assert.True(Named<ParticleSystemRenderer>("keySparkles").useLightProbes);
	}

	[Fact]
	public void J21_ExitSavesAndLoadsTheNextSubLevel()
	{
		Start("prisonLevel1D");
		// The last sub-level, D, leads to the stats screen and saves it as the checkpoint, while
		// sub-level A leads to B.
		Do("hold keyboard_right", "wait 6", "release keyboard_right", "wait 2");
		Assert.Equal("statsScreen", Level);
		Assert.Equal("statsScreen", PlayerPrefs.GetString("savedCheckPoint"));
		Start("prisonLevel1A");
		Do("hold keyboard_right", "wait 6", "release keyboard_right", "wait 2");
		Assert.Equal("prisonLevel1B", Level);
	}
}

public class GameplayMenuTests : SceneTest
{
	static bool MusicPlaying { get { return Find<AudioSource>("MUSICNODE").isPlaying; } }

	[Fact]
	public void J22_PauseMenuByTouch()
	{
		Start("dungeonLevel1A");
		// The pause button sits at the top right; pausing sets timeScale to 0 and stops the music.
		Do("wait 0.5", "touch 973 714", "wait 0.1");
		Assert.Equal(0f, Time.timeScale);
		Assert.False(MusicPlaying);
		Assert.Contains("text \"Resume\"", Do("show"));
		Do("touch 205 384", "wait 0.1");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(MusicPlaying);
		// The second pause button, at 410,384, restarts the level, so after two seconds the dodo
		// is back at z 0.
		Do("hold keyboard_right", "wait 0.5", "release keyboard_right", "touch 973 714", "wait 0.1", "touch 410 384", "wait 2");
		Assert.Equal(0f, GameObject.FindWithTag("CharCtrl_dodo").transform.position.z);
		// Quitting to the menu puts timeScale back to 1, so the menu does not start frozen.
		Do("touch 973 714", "wait 0.1", "touch 614 384", "wait 2");
		Assert.Equal("mainMenuLevel", Level);
		Assert.Equal(1f, Time.timeScale);
		// This flag makes the fourth button, at 819,384, lead to the door room and save that room
		// as the checkpoint.
		PlayerPrefs.SetInt("dungeonLevel1Completed", 1);
		Do("load dungeonLevel1A", "wait 0.5", "touch 973 714", "wait 0.1", "touch 819 384", "wait 2");
		Assert.Equal("doorRoomLevel1", Level);
		Assert.Equal("doorRoomLevel1", PlayerPrefs.GetString("savedCheckPoint"));
	}

	[Fact]
	public void J22_PauseMenuByControllerAndKeyboard()
	{
		Start("dungeonLevel1A");
		Do("wait 0.5", "press keyboard_pause", "press keyboard_pause");
		Assert.Equal(0f, Time.timeScale);
		Assert.Contains("text \"Resume\"", Do("show"));
		Do("touch 205 384", "wait 1");
		Assert.Equal(1f, Time.timeScale);
		Do("joystick on", "wait 1.1", "press keyboard_pause");
		Assert.Equal(0f, Time.timeScale);
		Do("key JoystickButton0", "wait 0.1");
		Assert.Equal(1f, Time.timeScale);
		Do("key JoystickButton10", "wait 0.1");
		Assert.Equal(0f, Time.timeScale);
		// Two steps right on the pad move the highlight onto the main-menu button, and A then
		// picks it.
		Do("axis droid_dpad_H 1", "axis droid_dpad_H 0", "axis droid_dpad_H 1", "axis droid_dpad_H 0", "key JoystickButton0", "wait 2");
		Assert.Equal("mainMenuLevel", Level);
	}

	[Fact]
	public void J23_OptionsLayoutEditorAndControllerRemap()
	{
		Start("dungeonLevel1A");
		// The jump button is dragged from 942,77 to 512,384, the centre of the 1024x768 screen,
		// which is saved as 512/1024 = 0.5 and 384/768 = 0.5.
		Do("wait 0.5", "touch 973 714", "wait 0.1", "touch 307 253", "wait 0.5", "down 942 77", "move 600 300", "move 512 384", "up", "touch 410 384");
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("jumpGamePosX"), 3);
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("jumpGamePosY"), 3);
		// The reset at 614,384 puts the jump button back at 942/1024, about 0.92.
		Do("touch 307 253", "wait 0.5", "touch 614 384", "touch 410 384");
		Assert.Equal(0.92f, PlayerPrefs.GetFloat("jumpGamePosX"), 3);
		Start("dungeonLevel1A");
		Do("joystick on", "wait 1.1", "key JoystickButton10", "wait 0.1");
		for (int i = 0; i < 4; i++) Do("axis droid_dpad_H 1", "axis droid_dpad_H 0");
		Do("key JoystickButton0", "key JoystickButton0", "key JoystickButton4");
		Assert.Contains("text \"L1\"", Do("show"));
		// After the L1 press has been taken as the new jump key, five steps right and A save it to
		// prefs and to the HUD's keyJump.
		for (int i = 0; i < 5; i++) Do("axis droid_dpad_H 1", "axis droid_dpad_H 0");
		Do("key JoystickButton0", "wait 0.5");
		Assert.Equal(8, PlayerPrefs.GetInt("mfiKeyJump"));
		Assert.Equal("L1", PlayerPrefs.GetString("mfiKeyJumpText"));
		Assert.Equal(KeyCode.JoystickButton4, Find<input_mfi_gameplay>("BRAIN_GUI_HUD").keyJump);
	}

	[Fact]
	public void J24_HatWornAndTextsInTheChosenLanguage()
	{
		Start("dungeonLevel1A");
		// The hat and language prefs are set before prisonLevel1B loads because they are read when
		// the level starts.
		PlayerPrefs.SetInt("currentHat", 12);
		PlayerPrefs.SetInt("selectedLanguage", 1);
		Do("load prisonLevel1B", "wait 0.5", "touch 973 714", "wait 0.1");
		Transform head = Named("headJoint").transform;
		// Exactly one object is parented to the head joint: the hat for index 12, placed at the
		// joint.
		GameObject hat = Assert.Single(Engine.sceneObjects, g => g.transform.parent == head);
		Assert.Equal("hat_trap", hat.name);
		Assert.True(hat.GetComponent<Renderer>().enabled);
		Assert.Equal(head.position, hat.transform.position);
		string screen = Do("show");
		Assert.Contains("text \"Reprendre\"", screen);
		Assert.Contains("text \"Options\"", screen);
		Assert.DoesNotContain("Resume", screen);
	}

	[Fact]
	public void J30_GameBrainPauseAndRestart()
	{
		Start("prototypeLevel");
		gameBrain brain = Named("gameBrain").GetComponent<gameBrain>();
		Do("wait 0.1", "press Pause");
		Assert.Equal(0f, Time.timeScale);
		Do("press Pause");
		Assert.Equal(1f, Time.timeScale);
		// Restart from the paused state reloads the scene with timeScale back at 1, and a new
		// gameBrain instance shows that the reload happened.
		Do("press Pause", "press Restart");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("prototypeLevel", Level);
		Assert.NotSame(brain, Named("gameBrain").GetComponent<gameBrain>());
	}
}
