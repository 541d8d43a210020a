// Enemies, hazards, platforms and machines, the bounce pad and scene-wired triggers (J25..J29), played in
// the host's test levels (host/Scenes/Inhabitants.cs): the dodo starts at z 20, its station just ahead.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class InhabitantsTests : SceneTest
{
	static Transform Dodo { get { return GameObject.FindWithTag("CharCtrl_dodo").transform; } }
	static int Health { get { return Find<BRAIN_health>("BRAIN_game").playerHealth; } }
	static Animation Anim(string name) { return Named(name).GetComponent<Animation>(); }

	// Runs the commands frame by frame from the last one on and gives the dodo's highest point meanwhile.
	static float Peak(float seconds)
	{
		// The frame count is seconds / 0.02, so Peak(0.5) runs about 25 frames and Peak(1) about
		// 50.
		float peak = Dodo.position.y;
		for (int i = 0; i < seconds / 0.02f; i++) { Do("frame"); peak = Math.Max(peak, Dodo.position.y); }
		return peak;
	}

	[Fact]
	public void J25_EnemiesHurtTheDodoAndDieUnderItsLanding()
	{
		// walking into each: hurt; jumping onto each: it dies and the dodo bounces up again
		var enemies = new[] {
			("wanderer", "hold keyboard_right|wait 2", "hold keyboard_right|wait 1|press keyboard_jump|wait 0.7", (Func<bool>)(() =>
				Anim("wandererSkin").IsPlaying("wonderer_death") && !Named("wandererGeo").GetComponent<Collider>().enabled)),
			("smallEnemy", "hold keyboard_right|wait 2", "hold keyboard_right|wait 1|press keyboard_jump|wait 0.7", () =>
				Anim("smallEnemySkin").IsPlaying("wonderer_death")),
			("rat", "hold keyboard_right|wait 2", "hold keyboard_right|wait 0.6|press keyboard_jump|wait 0.8", () =>
				Anim("rat").IsPlaying("ratB_deathA")),
			("ghost", "wait 4.6", "hold keyboard_right|wait 2.3|press keyboard_jump|wait 0.5", () =>
				Anim("ghostGeo").IsPlaying("ghostA_deathA")),
		};
		// Each enemy gets a fresh level for each of the two runs, so the health left by the first
		// run does not carry over.
		foreach (var (enemy, walkIn, jumpOn, dead) in enemies)
		{
			Start(enemy + "TestLevel");
			Do(walkIn.Split('|'));
			// One hit leaves playerHealth at 1.
			Assert.True(Health == 1, enemy + " hurts");
			Start(enemy + "TestLevel");
			Do(jumpOn.Split('|'));
			float y = Dodo.position.y;
			Assert.True(Peak(0.5f) > y + 0.3f && dead(), enemy + " dies and the dodo bounces");
			// Landing on the enemy does not hurt the dodo.
			Assert.Equal(0, Health);
		}
		// the fireball flies at the standing dodo
		Assert.True(Named("fireBall").transform.position.z < 25f);
		// stepping out of the ghost's reach before each of four throws does not stop it for good
		Start("ghostTestLevel");
		Do("hold keyboard_left", "wait 1.3", "release keyboard_left", "wait 3");
		for (int i = 0; i < 3; i++)
			Do("hold keyboard_right", "wait 0.5", "release keyboard_right", "hold keyboard_left", "wait 0.5", "release keyboard_left", "wait 3.5");
		Do("hold keyboard_right", "wait 0.5", "release keyboard_right", "wait 3");
		Assert.True(Named("fireBall").transform.position.z < 25f);
		// the mechanical wanderer runs with its geometry easing after it (once a frame: about speed x smooth time
		// behind), pauses and shakes at its waypoint, as the turning wanderer turns at the end of its patrol
		Start("mechanicalWandererTestLevel");
		Transform mech = Named("mechanicalWanderer").transform, turner = Named("turningWanderer").transform;
		Do("wait 1");
		Assert.InRange(Named("mechanicalWandererGeo").transform.position.z - mech.position.z, 0.3f, 1f);
		Do("wait 1.5");
		Assert.True(Anim("mechanicalShakeSide").IsPlaying("CAMERA_shake") && Anim("turningWanderer").IsPlaying("wonderer_turn"));
		// While paused at its waypoint the wanderer's walk speed is 0.
		Assert.Equal(0f, mech.GetComponent<WANDERER_rawMovement>().walkSpeed);
		// walking out of their zone stops both; walking back in starts the mechanical wanderer again
		Do("hold keyboard_left", "wait 1", "release keyboard_left");
		Vector3 at = mech.position, turnerAt = turner.position;
		Do("wait 1");
		Assert.True(at.Equals(mech.position) && turnerAt.Equals(turner.position));
		Do("hold keyboard_right", "wait 0.5");
		Assert.NotEqual(at, mech.position);
		Start("mechanicalWandererTestLevel");
		Do("hold keyboard_right", "wait 1.8");
		Assert.Equal(1, Health);
	}

	static bool Playing(string name) { return Named(name).GetComponent<ParticleSystem>().isPlaying; }

	[Fact]
	public void J26_HazardsRunTheirCycleAndHurt()
	{
		// The two walks differ only in length: 1.9 s against 1.5 s.
		const string walkIn = "hold keyboard_right|wait 1.9", early = "hold keyboard_right|wait 1.5";
		var hazards = new (string, string, Func<bool>)[] {
			("fallingRocks", walkIn, () => Named("rock").transform.position.y < 4f),
			("fallingBooby", walkIn, () => Named("booby").transform.position.y < 7f),
			("gargoyleFire", walkIn, () => Playing("fireA")),
			("guillotine", early, () => Anim("guillotineBlade").IsPlaying("guillotine_attack") && Playing("impactSparks")),
			("spikedStick", early, () => Anim("spikedStick").IsPlaying("spikedStick_attackA") && Anim("spikedStickButton").isPlaying),
			("spikeyWheel", walkIn, () => Named("spikeyWheelGeo").transform.rotation.w < 0.9f),
			("spinCycle", early, () => Anim("spinCycleGeo").IsPlaying("spinCycle_180Turn") && Anim("spinCycleTop").isPlaying),
			("spinningTotem", early, () => Anim("spinningTotemGeo").IsPlaying("spinningTotem_down1")),
			("newtonsCradle", walkIn, () => Anim("newtonsCradleBalls").IsPlaying("swingAttack")),
			("rockCrusher", walkIn, () => Playing("crusherDebris") && Playing("crusherSmoke")),
			("hingePlatform", "wait 2|" + walkIn, () => Anim("hingePlatform").IsPlaying("hingePlatform_down") && !Named("hingePlatformGeo").GetComponent<Collider>().enabled),
			("spikedHingePlatform", "wait 1.5|" + walkIn, () => Anim("spikedHingeGeo").IsPlaying("hingeDown") && !Named("spikedHingeGeo").GetComponent<Collider>().enabled),
		};
		foreach (var (hazard, commands, cycle) in hazards)
		{
			Start(hazard + "TestLevel");
			Do(commands.Split('|'));
			Assert.True(cycle(), hazard + " runs its cycle");
			Assert.True(Health == 1, hazard + " hurts");
		}
		Start("fallingRocksTestLevel");
		Do("hold keyboard_right", "wait 1");
		Assert.True(Anim("rocksWarmup").IsPlaying("rocks_warmup"), "the rocks warm up before they fall");
		// the dodo jumps over the spikes onto the hanging platform and rides it up
		Start("hangingPlatformTestLevel");
		Do("hold keyboard_right", "wait 0.6", "press keyboard_jump", "wait 0.9", "release keyboard_right", "wait 1");
		Transform platform = Named("hangingPlatformGeo").transform;
		Assert.True(platform.position.y > 1.5f && Health == 0);
		// While it rides, the dodo stands 1.1 above the platform's origin.
		Assert.Equal(platform.position.y + 1.1f, Dodo.position.y, 1);
	}

	[Fact]
	public void J27_PlatformsAndMachinesCarryTheDodoAndOpenTheWay()
	{
		// the moving platform carries the standing dodo and lets it go when it walks off; its cogs turn
		Start("movingPlatformTestLevel");
		Vector3 cog = Named("platformCogA").transform.eulerAngles;
		Do("hold keyboard_right", "wait 1", "release keyboard_right");
		float z = Dodo.position.z;
		Do("wait 2");
		// While riding, the dodo is parented to the platform, so it moves with it.
		Assert.Equal("movingPlatformRide", Dodo.parent.gameObject.name);
		// Carried 1.9 to 2.1 over 2 s is about 1 unit a second.
		Assert.InRange(Dodo.position.z - z, 1.9f, 2.1f);
		Assert.NotEqual(cog, Named("platformCogA").transform.eulerAngles);
		Do("hold keyboard_left", "wait 1", "release keyboard_left");
		Assert.Null(Dodo.parent);

		// the travelling machine drives forward from its throttle, then the axis change turns it upward
		Start("travellingMachineTestLevel");
		Do("hold keyboard_right", "wait 1.4", "release keyboard_right", "wait 2");
		Assert.True(Named("travellingMachine").transform.position.z > 25f && Playing("throttleForwardSparks"));
		Do("wait 2");
		Assert.True(Named("travellingMachine").transform.position.y > 0.8f, "rises after the axis change");
		// The dodo rides 1 above the machine's origin.
		Assert.Equal(Named("travellingMachine").transform.position.y + 1f, Dodo.position.y, 1);

		// the pressure pad raises the door; the floor button, the neutral button and the drill react to the dodo
		Start("pressureDoorTestLevel");
		Do("hold keyboard_right", "wait 1.2", "release keyboard_right", "wait 2.5");
		Assert.True(Named("door").transform.position.y >= 3.5f);
		// A speed of 1 plays the lever forward (pressed); -1 plays it back (released).
		Assert.Equal(1f, Anim("doorButton")["P2A_platformLever_activate"].speed);
		Do("hold keyboard_right", "wait 2.6", "release keyboard_right");
		Assert.Equal(-1f, Anim("doorButton")["P2A_platformLever_activate"].speed);
		Assert.Equal(1f, Anim("floorButton")["P2A_platformLever_activate"].speed);
		Do("hold keyboard_right", "wait 1", "release keyboard_right");
		// Pressed, the neutral button sits at y 0.025, checked to three decimals.
		Assert.Equal(0.025f, Named("neutralButtonGeo").transform.position.y, 3);
		Do("hold keyboard_right", "wait 1", "release keyboard_right", "wait 0.5");
		Assert.True(Named("drillBit").transform.rotation.w < 0.9f);
	}

	[Fact]
	public void J28_BouncePadThrowsTheDodoUpAndTheSpringBounces()
	{
		Start("bounceTestLevel");
		Do("hold keyboard_right", "wait 0.3", "press keyboard_jump");
		// A plain jump peaks at 1.8 to 2.1 (J16), so above 3 shows the pad's throw.
		Assert.True(Peak(1f) > 3f, "thrown far higher than a jump");
		Assert.True(Anim("bouncySpring").IsPlaying("bounce"));
	}

	[Fact]
	public void J29_SceneWiredTriggersDoTheirPart()
	{
		Start("triggerTestLevel");
		Do("wait 0.2");
		Assert.True(Named("unloadText").GetComponent<GUIText>().enabled);
		Do("hold keyboard_right", "wait 1", "release keyboard_right");
		Assert.True(Anim("trap").IsPlaying("trap_fall"));
		Assert.True(Named("trapTrigger").GetComponent<TRIGGER_activateAnim>().used);
		Do("hold keyboard_right", "wait 1", "release keyboard_right");
		// The second trigger resets the first, so the trap can fire again.
		Assert.False(Named("trapTrigger").GetComponent<TRIGGER_activateAnim>().used);
		GUITexture help = Named("touchHelp").GetComponent<GUITexture>();
		Assert.True(help.enabled, "touch help shown");
		Assert.Equal("touchHelp0", help.texture.name);
		Do("hold keyboard_right", "wait 1", "release keyboard_right");
		Assert.True(Named("aspectSign").GetComponent<Collider>().enabled && Named("aspectSign").GetComponent<Renderer>().enabled);
		Do("hold keyboard_right", "wait 1", "release keyboard_right", "wait 1");
		GUIText info = Named("infoHelpText").GetComponent<GUIText>();
		// An alpha of 1 or more means the text has faded fully in.
		Assert.True(info.enabled && info.color.a >= 1f);
		Vector3 screen = Camera.main.WorldToScreenPoint(Dodo.position);
		// The info text is placed at the dodo's screen x.
		Assert.Equal(screen.x, info.pixelOffset.x, 1);
		Do("wait 4");
		Assert.False(help.enabled, "touch help hidden again");
		VignetteCTRL vignette = Camera.main.GetComponent<VignetteCTRL>();
		// curMaterial is private, so it is read by reflection.
		Material material = (Material)typeof(VignetteCTRL).GetField("curMaterial", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(vignette);
		Assert.Equal(6f, material.GetFloat("_VignettePower"));
		Start("triggerTestLevel");
		Do("joystick on", "wait 1.7");
		Assert.True(Named("mfiHelp").GetComponent<GUITexture>().enabled, "controller help shown");
	}
}
