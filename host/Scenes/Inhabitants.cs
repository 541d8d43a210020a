// Test levels for the level's other inhabitants: enemies, hazards, platforms and machines, the bounce pad
// and scene-wired triggers, built on the gameplay level (Gameplay.BuildLevel). The inhabitants stand past
// the level's exit, each at its own station along z; a group level ("enemyTestLevel" ...) holds the whole
// group 15 apart with the dodo at the first, a station's own level ("wandererTestLevel" ...) holds just that
// one with the dodo 0..4 units before it.
// Layers are not modelled by the stand-in, so the trigger boxes keep apart by height: zones that only the
// dodo should meet span y 1..4 (the standing dodo spans 0..2), the waypoints that only the movers meet lie
// below the ground (y -1..-0.3) where the movers reach with a kinematic Rigidbody sensor.
using System;
using UnityEngine;

namespace Host
{
	public static class Inhabitants
	{
		const float start = 20f;

		static void Stations(string name, string group, string[] names, params Action<float>[] build)
		{
			GameObject dodo = Gameplay.BuildLevel(name);
			dodo.transform.position = new Vector3(0f, 1f, start);
			Make.Box(Make.Obj("groundFar", new Vector3(0f, -0.5f, 140f)), new Vector3(4f, 1f, 200f));
			for (int i = 0; i < names.Length; i++)
				if (name == group) build[i](start + 15f * i);
				else if (name == names[i]) build[i](start);
		}

		static GameObject O(string name, float y, float z, Transform parent = null) { return Make.Obj(name, new Vector3(0f, y, z), null, parent); }
		static ParticleSystem P(string name, Transform parent) { return Make.Particles(name, parent); }
		static Renderer R(string name, Transform parent) { return O(name, parent.position.y, parent.position.z, parent).AddComponent<Renderer>(); }

		// A trigger that only the dodo meets (y 1..4), centred at z, length long.
		static GameObject Zone(string name, float z, float length)
		{
			GameObject go = O(name, 2.5f, z);
			Make.Box(go, new Vector3(4f, 3f, length), true);
			return go;
		}

		// A trigger below the ground that only the movers' sensors meet.
		static GameObject Waypoint(string name, float z)
		{
			GameObject go = O(name, -0.65f, z);
			Make.Box(go, new Vector3(4f, 0.7f, 0.4f), true);
			return go;
		}

		// A mover's kinematic body below the ground, for its waypoints.
		static GameObject Sensor(GameObject mover)
		{
			GameObject s = O(mover.name + "Sensor", mover.transform.position.y - 0.5f, mover.transform.position.z, mover.transform);
			s.AddComponent<Rigidbody>();
			Make.Box(s, new Vector3(0.4f, 0.6f, 0.6f), true);
			return s;
		}

		// The unhealthy collider a hazard hurts through.
		static TRIGGER_health Hurt(float y, float z, Transform parent)
		{
			TRIGGER_health h = Gameplay.Heart(new Vector3(0f, y, z), false);
			h.transform.parent = parent;
			return h;
		}

		///////////// Enemies (J25)

		[Scene("enemyTestLevel", "wandererTestLevel", "mechanicalWandererTestLevel", "smallEnemyTestLevel", "ratTestLevel", "ghostTestLevel")]
		static void Enemies(string name)
		{
			Stations(name, "enemyTestLevel", new[] { "wandererTestLevel", "mechanicalWandererTestLevel", "smallEnemyTestLevel", "ratTestLevel", "ghostTestLevel" },
				z => Wanderer(z, false), MechanicalWanderer, z => Wanderer(z, true), Rat, Ghost);
		}

		// The wanderer walks between its waypoints while the dodo is in its zone; its geo follows smoothly
		// and carries the body the dodo's kill trigger meets.
		static void Wanderer(float z, bool small)
		{
			string n = small ? "smallEnemy" : "wanderer";
			GameObject raw = O(n, 0f, z + 6f);
			raw.AddComponent<Rigidbody>();
			Make.Box(raw, new Vector3(0.4f, 0.6f, 0.6f), true).center = new Vector3(0f, -0.5f, 0f);
			LOCOMOTION_wonderer loco = raw.AddComponent<LOCOMOTION_wonderer>();
			Make.Audio(raw);
			loco.geoParent = Make.Anim(O(n + "Turn", 0f, z + 6f, raw.transform), "wonderer_turn", 0.3f, "wonderer_turnBack", 0.3f);

			GameObject geo = O(n + "Geo", 0f, z + 6f);
			geo.AddComponent<Rigidbody>();
			Make.Box(geo, new Vector3(0.4f, 1f, 0.6f), true).center = new Vector3(0f, 0.3f, 0f);
			moveSmooth_wonderer smooth = geo.AddComponent<moveSmooth_wonderer>();
			smooth.target = raw.transform;
			loco.wondererSmoothFuncs = smooth;
			GameObject skin = O(n + "Skin", 0f, z + 6f, geo.transform);
			loco.skinMesh = Make.Anim(skin, "wonderer_walk", 1f, "wonderer_death", 1f, "wonderer_attack", 0.5f);
			loco.walkAnimName = "wonderer_walk";
			loco.deathAnimName = "wonderer_death";
			loco.attackAnimName = "wonderer_attack";
			loco.hasAttackAnim = true;
			loco.geoRendererChar = new[] { skin.AddComponent<Renderer>() };
			loco.geoRendererShadow = R(n + "Shadow", geo.transform);
			loco.deathDustPtc = P("deathDust", geo.transform);
			loco.skullDustPTC = P("skullDust", geo.transform);
			loco.deathSparkPtc = P("deathSpark", geo.transform);
			loco.attackSound = Make.Clip("wandererAttack");
			loco.deathSound = Make.Clip("wandererDeath");
			loco.smokePuffSound = Make.Clip("smokePuff");
			loco.selfParent = geo;
			if (small)
			{
				selfDestruct_smallEnemy kill = geo.AddComponent<selfDestruct_smallEnemy>();
				kill.hitParticles = P("hitParticles", geo.transform);
				kill.wondererLOCOMOTION = loco;
			}
			else
			{
				selfDestruct_wonderer kill = geo.AddComponent<selfDestruct_wonderer>();
				kill.hitParticles = P("hitParticles", geo.transform);
				kill.wondererLOCOMOTION = loco;
				kill.wondererParent = geo;
				kill.wondererRawMove = raw;
				kill.killHeight = 1.2f;
			}

			GameObject zone = Zone(n + "Activate", z + 5f, 14f);
			zone.AddComponent<TRIGGER_activateWonderer>().wondererRawMovement = loco;
			loco.activationTrigger = zone.GetComponent<Collider>();
			Waypoint(n + "WaypointA", z + 3f).AddComponent<TRIGGER_waypointWonderer>().enemyParent = loco;
			Waypoint(n + "WaypointB", z + 10f).AddComponent<TRIGGER_waypointWonderer>().enemyParent = loco;
		}

		// The mechanical wanderer runs from the start, pauses and shakes at each waypoint, hurts on touch; its
		// geometry eases after it. Walking out of its zone stops it, walking in starts it again. Beside it a
		// wanderer that the zone's scene-wired triggers start and stop turns at the ends of its patrol box.
		static void MechanicalWanderer(float z)
		{
			GameObject mech = O("mechanicalWanderer", 0f, z + 6f);
			GameObject geo = O("mechanicalWandererGeo", 0f, z + 6f);
			geo.AddComponent<Renderer>();
			WANDERER_genericEnv_smoothMove smooth = geo.AddComponent<WANDERER_genericEnv_smoothMove>();
			smooth.target = mech.transform;
			WANDERER_rawMovement move = mech.AddComponent<WANDERER_rawMovement>();
			move.walkSpeed = -1.5f;
			move.withPause = true;
			move.pauseLength = 1f;
			move.useShake = true;
			move.shakeAnimNodeSide = Make.Anim(O("mechanicalShakeSide", 0f, z + 6f, mech.transform), "CAMERA_shake", 0.3f);
			move.shakeAnimNodeUp = Make.Anim(O("mechanicalShakeUp", 0f, z + 6f, mech.transform), "CAMERA_shake", 0.3f);
			move.useSound = true;
			move.audioNode = Make.Audio(mech);
			move.impactSounds = Make.Clips("mechanicalImpact", 2);
			move.useSmooth = true;
			move.smoothMoveFuncs = smooth;
			Sensor(mech);
			Hurt(0.55f, z + 6f, geo.transform);
			GameObject zone = Zone("mechanicalActivate", z + 6f, 14f);
			TRIGGER_activateMechanicalWanderer activate = zone.AddComponent<TRIGGER_activateMechanicalWanderer>();
			activate.wondererRawMovement = move;
			activate.startActive = true;

			// TRIGGER_simpleEnter / Exit answer only colliders tagged as the dodo, so the turning wanderer's sensor
			// (below the ground, where only its patrol box meets it) carries that tag.
			GameObject turner = O("turningWanderer", 0f, z + 6f);
			turner.AddComponent<WANDERER_rawMovement_animTurn>().geoParent = Make.Anim(turner, "wonderer_turn", 0.5f, "wonderer_turnBack", 0.5f);
			turner.AddComponent<Renderer>();
			Sensor(turner).tag = "CharCtrl_dodo";
			TRIGGER_simpleExit patrol = Waypoint("turningPatrol", z + 6f).AddComponent<TRIGGER_simpleExit>();
			patrol.transform.localScale = new Vector3(1f, 1f, 10f);
			TRIGGER_simpleEnter on = zone.AddComponent<TRIGGER_simpleEnter>();
			TRIGGER_simpleExit off = zone.AddComponent<TRIGGER_simpleExit>();
			patrol.effectedObj = on.effectedObj = off.effectedObj = turner;
			patrol.executeCommand = "modifyDirection";
			on.executeCommand = "activateWonderer";
			off.executeCommand = "deactivateWonderer";
			patrol.sendType = on.sendType = off.sendType = true;
			foreach (float wz in new[] { z + 2f, z + 11f })
			{
				TRIGGER_mechanicalWaypoint w = Waypoint("mechanicalWaypoint", wz).AddComponent<TRIGGER_mechanicalWaypoint>();
				w.enemyParent = move;
				w.useParticles = true;
				w.impactParticles = new[] { P("impactSparks", w.transform) };
			}
		}

		// The rat sits still: it bites a dodo walking into it and dies under one landing on it.
		static void Rat(float z)
		{
			GameObject rat = O("rat", 0.3f, z + 4f);
			Make.Box(rat, new Vector3(0.6f, 0.6f, 0.8f), true);
			Make.Audio(rat);
			ratB_staticEnemy r = rat.AddComponent<ratB_staticEnemy>();
			r.animNode = Make.Anim(rat, "ratB_idle", 1f, "ratB_attackA", 0.5f, "ratB_attackB", 0.5f, "ratB_deathA", 1f);
			r.attackAnimClipName = new[] { "ratB_attackA", "ratB_attackB" };
			r.idleAnimClipName = "ratB_idle";
			r.geoRendererChar = new[] { R("ratGeo", rat.transform) };
			r.deathDustPtc = P("deathDust", rat.transform);
			r.skullDustPTC = P("skullDust", rat.transform);
			r.hitStarsPTC = P("hitStars", rat.transform);
			r.deathSparks = P("deathSparks", rat.transform);
			r.smokePuffSound = Make.Clip("smokePuff");
			r.ratAttack = Make.Clip("ratAttack");
			r.ratdeath = Make.Clip("ratDeath");
		}

		// The ghost throws fireballs at a dodo in its zone; a fireball hurts the dodo or expires at the wall.
		static void Ghost(float z)
		{
			GameObject zone = Zone("ghostZone", z + 3f, 10f);
			Make.Audio(zone);
			CONTROL_ghostA_thrower thrower = zone.AddComponent<CONTROL_ghostA_thrower>();
			GameObject geo = O("ghostGeo", 0.5f, z + 7f, zone.transform);
			thrower.ghostAnimNode = Make.Anim(geo, "ghostA_idle", 1f, "ghostA_attackB", 1.5f, "ghostA_deathA", 1f);
			thrower.geoRendererChar = geo.AddComponent<Renderer>();
			thrower.fireBallPFs = new GameObject[0];
			thrower.fireBallHand = P("fireBallHand", geo.transform);
			thrower.hitSparksPTC = P("hitSparks", geo.transform);
			thrower.chestFirePTC = P("chestFire", geo.transform);
			thrower.deathDustPtc = P("deathDust", geo.transform);
			thrower.skullDustPTC = P("skullDust", geo.transform);
			thrower.deathDebrisPTC = P("deathDebris", geo.transform);
			thrower.deathSparkPtc = P("deathSpark", geo.transform);
			thrower.attackSound = Make.Clip("ghostAttack");
			thrower.deathSound = Make.Clip("ghostDeath");
			thrower.smokePuffSound = Make.Clip("smokePuff");

			GameObject body = O("ghost", 0.5f, z + 7f);
			Make.Box(body, new Vector3(0.6f, 1f, 0.8f), true);
			body.AddComponent<selfDestruct_ghostA_thrower>().ghostAThrowerCONTROL = thrower;

			// The hand faces the dodo (world -z); the fireball flies along its own z from there.
			GameObject hand = O("ghostHand", 0.1f, z + 6f);
			GameObject ball = O("fireBall", 0.1f, z + 6f, hand.transform);
			hand.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
			ball.AddComponent<Rigidbody>();
			CONTROL_ghostA_FireBall fire = ball.AddComponent<CONTROL_ghostA_FireBall>();
			fire.fireBallCollider = Make.Box(ball, new Vector3(0.4f, 0.6f, 0.4f), true);
			fire.fireBallCollider.enabled = false;
			fire.fireBallTRANS = ball.transform;
			fire.throwSpeed = 3f;
			fire.fireBallPTC = P("fireBallFire", ball.transform);
			fire.fireBallExplosionPTC = P("fireBallExplosion", ball.transform);
			fire.ghostSparksPTC = P("ghostSparks", ball.transform);
			fire.ghostSparksExplosionPTC = P("ghostSparksExplosion", ball.transform);
			fire.ghostAThrowerCONTROL = thrower;
			fire.fireBallAudioNode = Make.Audio(ball);
			fire.fireBallAudioClips = Make.Clips("fireBall", 2);
			selfDestruct_ghostA_fireball ballKill = ball.AddComponent<selfDestruct_ghostA_fireball>();
			ballKill.ghostAFireBallCONTROL = fire;
			thrower.ghostFireBallCONTROL = fire;

			GameObject wall = O("fireBallKill", 0.1f, z - 4f);
			Make.Box(wall, new Vector3(4f, 0.6f, 0.4f), true);
			wall.AddComponent<TRIGGER_fireBallKill>().ghostFireBallSelfDestruct = ballKill;
		}

		///////////// Hazards (J26): each starts its cycle when the dodo comes near and hurts through an
		// unhealthy collider at z + 4.

		[Scene("hazardTestLevel", "fallingRocksTestLevel", "fallingBoobyTestLevel", "gargoyleFireTestLevel", "guillotineTestLevel",
			"spikedStickTestLevel", "spikeyWheelTestLevel", "spinCycleTestLevel", "spinningTotemTestLevel", "newtonsCradleTestLevel",
			"rockCrusherTestLevel", "hangingPlatformTestLevel", "hingePlatformTestLevel", "spikedHingePlatformTestLevel")]
		static void Hazards(string name)
		{
			Stations(name, "hazardTestLevel", new[] { "fallingRocksTestLevel", "fallingBoobyTestLevel", "gargoyleFireTestLevel", "guillotineTestLevel",
				"spikedStickTestLevel", "spikeyWheelTestLevel", "spinCycleTestLevel", "spinningTotemTestLevel", "newtonsCradleTestLevel",
				"rockCrusherTestLevel", "hangingPlatformTestLevel", "hingePlatformTestLevel", "spikedHingePlatformTestLevel" },
				FallingRocks, FallingBooby, GargoyleFire, Guillotine, SpikedStick, SpikeyWheel, SpinCycle, SpinningTotem, NewtonsCradle,
				RockCrusher, HangingPlatform, HingePlatform, SpikedHingePlatform);
		}

		// Falls after its warm-up once the dodo steps under (mode 3: dust on impact, the rock stays).
		static void FallingRocks(float z)
		{
			GameObject go = Zone("fallingRocks", z + 3f, 2f);
			Make.Audio(go);
			TRIGGER_fallingRocks r = go.AddComponent<TRIGGER_fallingRocks>();
			r.fallingMode = 3;
			r.animWarmupParent = Make.Anim(O("rocksWarmup", 5f, z + 4f), "rocks_warmup", 0.4f);
			r.animWarmupClipName = "rocks_warmup";
			GameObject rock = O("rock", 5f, z + 4f);
			r.pivotTrans = r.fallingTrans = rock.transform;
			r.lowestPosTrans = O("rocksLowest", 0.6f, z + 4f).transform;
			r.rockGeo = new[] { rock.AddComponent<Renderer>() };
			r.rockCollide = Make.Box(O("rockSolid", 5f, z + 4f, rock.transform), new Vector3(1f, 0.2f, 1f));
			r.rockTrigger = Hurt(5f, z + 4f, rock.transform).GetComponent<Collider>();
			r.rockyDebrisPTC = P("rockyDebris", go.transform);
			r.rockyDebrisPTCR = r.rockyDebrisPTC.gameObject.AddComponent<ParticleSystemRenderer>();
			r.rockyDustPTC = P("rockyDust", go.transform);
			r.initialDustPTC = P("initialDust", go.transform);
			r.initialDebrisPTC = P("initialDebris", go.transform);
			r.initialDebrisPTCR = r.initialDebrisPTC.gameObject.AddComponent<ParticleSystemRenderer>();
			r.explosionSounds = Make.Clips("rockExplosion", 2);
			r.crackingSounds = Make.Clips("rockCracking", 2);
		}

		// Drops to its trigger's height once the dodo passes; the booby's body (a kinematic Rigidbody) also
		// meets the dodo's kill trigger.
		static void FallingBooby(float z)
		{
			GameObject go = O("fallingBooby", 0.4f, z + 1.5f);
			Make.Box(go, new Vector3(4f, 3f, 1.5f), true).center = new Vector3(0f, 2.1f, 0f);
			BRAIN_fallingBooby b = go.AddComponent<BRAIN_fallingBooby>();
			GameObject booby = O("booby", 8f, z + 4f);
			booby.AddComponent<Rigidbody>();
			Make.Box(booby, new Vector3(0.8f, 0.8f, 0.8f), true);
			booby.AddComponent<selfDestruct_fallingBooby>().fallingBoobyBrain = b;
			b.fallingTrans = b.pivotTrans = booby.transform;
			b.mainGeoRenderer = booby.AddComponent<Renderer>();
			TRIGGER_health hurt = Hurt(8f, z + 4f, booby.transform);
			hurt.transform.localScale = new Vector3(1f, 0.6f, 1f);
			b.colliderUnhealthy = hurt.GetComponent<Collider>();
			b.colliderEnv = Make.Box(O("boobyFloor", 8f, z + 4f, booby.transform), new Vector3(1f, 0.8f, 1f));
			b.colliderEnv.enabled = false;
			b.debrisPTC = P("boobyDebris", booby.transform);
			b.dustPTC = P("boobyDust", booby.transform);
			b.fallingAudio = Make.Audio(go);
			b.impactClip = Make.Clips("boobyImpact", 2);
		}

		// Warms up, then breathes fire: the unhealthy collider is on only during the burst.
		static void GargoyleFire(float z)
		{
			GameObject go = Zone("gargoyle", z + 3f, 6f);
			CONTROL_gargoyleFire g = go.AddComponent<CONTROL_gargoyleFire>();
			g.firePTC = new[] { P("fireA", go.transform), P("fireB", go.transform) };
			g.warmupFirePTC = P("warmupFire", go.transform);
			g.unhealthyCollide = Hurt(1f, z + 4f, go.transform).GetComponent<Collider>();
			g.unhealthyCollide.enabled = false;
			g.gargoyleAudio = Make.Audio(go);
			g.gargoyleFire = Make.Clip("gargoyleFire");
		}

		static void Guillotine(float z)
		{
			GameObject go = Zone("guillotine", z + 3f, 2f);
			TRIGGER_guillotine g = go.AddComponent<TRIGGER_guillotine>();
			GameObject blade = O("guillotineBlade", 1f, z + 4f);
			g.animNode = Make.Anim(blade, "guillotine_attack", 1f, "guillotine_reset", 1f);
			g.attackAnim = "guillotine_attack";
			g.resetAnim = "guillotine_reset";
			g.perpetual = true;
			g.guillotineAudio = Make.Audio(go);
			g.guillotineDrop = Make.Clip("guillotineDrop");
			g.guillotineHit = Make.Clip("guillotineHit");
			g.guillotineReset = Make.Clip("guillotineReset");
			g.impactSparksPTC = P("impactSparks", blade.transform);
			Hurt(1f, z + 4f, blade.transform);
		}

		static ANIM_floorButton FloorButton(string name, float z)
		{
			GameObject button = O(name, 0f, z);
			Make.Anim(button, "P2A_platformLever_activate", 1f);
			return button.AddComponent<ANIM_floorButton>();
		}

		static void SpikedStick(float z)
		{
			GameObject go = Zone("spikedStick", z + 3f, 2f);
			Make.Anim(go, "spikedStick_attackA", 1f, "spikedStick_resetA", 0.5f, "spikedStick_attackB", 0.5f, "spikedStick_resetB", 0.5f);
			ANIM_spikedStickA s = go.AddComponent<ANIM_spikedStickA>();
			s.attackA = "spikedStick_attackA"; s.resetA = "spikedStick_resetA";
			s.attackB = "spikedStick_attackB"; s.resetB = "spikedStick_resetB";
			s.spikeyAudio = Make.Audio(go);
			s.attackSound = Make.Clip("stickAttack");
			s.resetSound = Make.Clip("stickReset");
			s.buttonNode = FloorButton("spikedStickButton", z + 3f);
			s.whooshTrail = O("whooshTrail", 1f, z + 4f, go.transform).AddComponent<TrailRenderer>();
			s.whooshTrail.enabled = false;
			Hurt(1f, z + 4f, go.transform);
		}

		static void SpikeyWheel(float z)
		{
			GameObject go = Zone("spikeyWheel", z + 3f, 6f);
			GameObject wheel = O("spikeyWheelGeo", 1f, z + 4f);
			go.AddComponent<LOCOMOTION_spikeyWheelA>().wheelAnim = wheel.transform;
			Hurt(1f, z + 4f, wheel.transform);
		}

		static void SpinCycle(float z)
		{
			GameObject go = Zone("spinCycle", z + 3f, 2f);
			LOCOMOTION_spinCycle s = go.AddComponent<LOCOMOTION_spinCycle>();
			GameObject geo = O("spinCycleGeo", 1f, z + 4f);
			s.spinGeo = Make.Anim(geo, "spinCycle_180Turn", 1f, "spinCycle_360Turn", 1f);
			s.topCollide = Make.Anim(O("spinCycleTop", 1.8f, z + 4f, geo.transform), "spinCycle_colliderOnOff", 1f);
			s.bottomCollide = Make.Anim(O("spinCycleBottom", 0.2f, z + 4f, geo.transform), "spinCycle_colliderOnOff", 1f);
			Hurt(1f, z + 4f, geo.transform);
		}

		static void SpinningTotem(float z)
		{
			GameObject go = Zone("spinningTotem", z + 3f, 2f);
			GameObject totem = O("spinningTotemGeo", 1f, z + 4f);
			go.AddComponent<TRIGGER_spinningTotem>().moveDownParent = Make.Anim(totem, "spinningTotem_down1", 1f, "spinningTotem_down2", 1f);
			Hurt(1f, z + 4f, totem.transform);
		}

		static void NewtonsCradle(float z)
		{
			GameObject go = Zone("newtonsCradle", z + 3f, 6f);
			GameObject balls = O("newtonsCradleBalls", 1f, z + 4f);
			go.AddComponent<BRAIN_newtonsCradle>().animNode = Make.Anim(balls, "swingAttack", 2f);
			Hurt(1f, z + 4f, balls.transform);
		}

		static void RockCrusher(float z)
		{
			GameObject go = Zone("rockCrusher", z + 3f, 2f);
			TRIGGER_rockCrusherPTC c = go.AddComponent<TRIGGER_rockCrusherPTC>();
			GameObject crusher = O("rockCrusherGeo", 1f, z + 4f);
			crusher.AddComponent<ANIM_rockCrusher>();
			c.debrisSmokePTC = new[] { P("crusherDebris", crusher.transform), P("crusherSmoke", crusher.transform) };
			c.audioNode = Make.Audio(crusher);
			Hurt(1f, z + 4f, crusher.transform);
		}

		// A platform that a jump reaches (top at y 0.6, z + 3..5), over spikes that begin half a unit before it.
		static GameObject Platform(string name, float z, Transform parent)
		{
			Hurt(0f, z + 3.75f, parent).transform.localScale = new Vector3(1f, 1f, 2.5f);
			GameObject platform = O(name, 0.5f, z + 4f, parent);
			Make.Box(platform, new Vector3(2f, 0.2f, 2f));
			return platform;
		}

		// Rises, carrying the dodo, once the dodo is on it.
		static void HangingPlatform(float z)
		{
			GameObject go = Zone("hangingPlatform", z + 4f, 2f);
			CONTROL_hangingPlatform h = go.AddComponent<CONTROL_hangingPlatform>();
			GameObject platform = Platform("hangingPlatformGeo", z, null);
			h.platformTRANS = platform.transform;
			h.maxHeight = 3.5f;
			h.frictionPtc = new[] { P("frictionA", platform.transform), P("frictionB", platform.transform) };
			h.audioNode = Make.Audio(go);
			h.audioClips = Make.Clips("hangingPlatform", 2);
		}

		// Tips down and up on its own; down, its platform lets the dodo drop onto the spikes.
		static void HingePlatform(float z)
		{
			GameObject go = O("hingePlatform", 1f, z + 4f);
			Make.Audio(go);
			BRAIN_hingePlatform h = go.AddComponent<BRAIN_hingePlatform>();
			h.hingeAnimCtrl = Make.Anim(go, "hingePlatform_down", 1f, "hingePlatform_up", 0.2f);
			h.platformCollider = Platform("hingePlatformGeo", z, go.transform).GetComponent<Collider>();
			h.hingeDownSound = Make.Clip("hingeDown");
			h.hingeUpSound = Make.Clip("hingeUp");
		}

		static void SpikedHingePlatform(float z)
		{
			GameObject go = Zone("spikedHingePlatform", z + 2f, 6f);
			Make.Audio(go);
			GameObject hinge = Platform("spikedHingeGeo", z, null);
			CONTROL_spikedHingePlatform h = go.AddComponent<CONTROL_spikedHingePlatform>();
			h.hingeAnimNode = Make.Anim(hinge, "hingeUp", 0.5f, "hingeDown", 1f);
			h.hingePlatformCollider = hinge.GetComponent<Collider>();
			h.hingeSounds = Make.Clips("spikedHinge", 2);
		}

		///////////// Platforms and machines (J27)

		[Scene("machineTestLevel", "movingPlatformTestLevel", "travellingMachineTestLevel", "pressureDoorTestLevel")]
		static void Machines(string name)
		{
			Stations(name, "machineTestLevel", new[] { "movingPlatformTestLevel", "travellingMachineTestLevel", "pressureDoorTestLevel" },
				MovingPlatform, TravellingMachine, PressureDoor);
		}

		// A low platform (top at y 0.05) that runs between its waypoints, with cogs turning as it goes.
		static void MovingPlatform(float z)
		{
			GameObject platform = O("movingPlatform", -0.05f, z + 2f);
			Make.Box(platform, new Vector3(2f, 0.2f, 2f));
			WANDERER_rawMovement move = platform.AddComponent<WANDERER_rawMovement>();
			Sensor(platform);
			GameObject ride = O("movingPlatformRide", 0.55f, z + 2f, platform.transform);
			Make.Box(ride, new Vector3(2f, 1f, 2f), true);
			ride.AddComponent<TRIGGER_movingPlatform>();
			CONTROL_platformCogs cogs = platform.AddComponent<CONTROL_platformCogs>();
			cogs.cogJntOne = O("platformCogA", 0f, z + 1f, platform.transform).transform;
			cogs.cogJntTwo = O("platformCogB", 0f, z + 3f, platform.transform).transform;
			cogs.diameter = 0.5f;
			cogs.horizontal = true;
			TRIGGER_activateMechanicalWanderer activate = Make.Script<TRIGGER_activateMechanicalWanderer>("movingPlatformActivate");
			activate.wondererRawMovement = move;
			activate.startActive = true;
			Waypoint("platformWaypointA", z - 2f).AddComponent<TRIGGER_mechanicalWaypoint>().enemyParent = move;
			Waypoint("platformWaypointB", z + 12f).AddComponent<TRIGGER_mechanicalWaypoint>().enemyParent = move;
		}

		static TRIGGER_travellingMachine Throttle(string name, float z, Transform machine, bool plus)
		{
			GameObject go = O(name, 0.3f, z, machine);
			go.tag = "travellingMachineThrottle";
			TRIGGER_travellingMachine t = go.AddComponent<TRIGGER_travellingMachine>();
			t.currentCollider = Make.Box(go, new Vector3(1f, 0.6f, 0.8f), true);
			t.triggerIsPlus = plus;
			t.horizontalAxis = true;
			t.LocoParent = machine;
			t.throttle = 1f;
			t.buttonTRANS = O(name + "Button", 0.05f, z, go.transform).transform;
			t.cogPARENT = O(name + "Cogs", 0.5f, z, machine).transform;
			t.cogOneTRANS = O(name + "CogA", 0.5f, z, t.cogPARENT).transform;
			t.cogTwoTRANS = O(name + "CogB", 0.5f, z, t.cogPARENT).transform;
			t.sparksPTC = P(name + "Sparks", go.transform);
			t.frictionDustPTC = P(name + "Dust", go.transform);
			t.machineAudio = Make.Audio(go);
			t.machineTravel = Make.Clip("machineTravel");
			t.machineStop = Make.Clip("machineStop");
			t.machineEndSound = Make.Clip("machineEnd");
			return t;
		}

		// The machine's floor is flush with the ground; standing on its back throttle drives it forward (+z),
		// and the axis change ahead turns it upward.
		static void TravellingMachine(float z)
		{
			GameObject machine = O("travellingMachine", 0f, z + 4f);
			Make.Box(O("machineFloor", -0.1f, z + 4f, machine.transform), new Vector3(2f, 0.2f, 3f));
			GameObject ride = O("machineRide", 0.55f, z + 4f, machine.transform);
			Make.Box(ride, new Vector3(2f, 1f, 3f), true);
			ride.AddComponent<TRIGGER_movingPlatform>();
			Throttle("throttleForward", z + 3f, machine.transform, false);
			Throttle("throttleBack", z + 5f, machine.transform, true);
			TRIGGER_changeAxis axis = Zone("changeAxis", z + 7f, 1f).AddComponent<TRIGGER_changeAxis>();
			axis.horizontalAxis = false;
			axis.reverseSpeed = true;
		}

		// Standing on the pad raises the door; farther on a floor button, a neutral button and a drill.
		static void PressureDoor(float z)
		{
			GameObject pad = O("doorPad", 0.3f, z + 3f);
			Make.Box(pad, new Vector3(2f, 0.6f, 1.5f), true);
			GenericOpenDoor door = pad.AddComponent<GenericOpenDoor>();
			GameObject doorGeo = O("door", 1.5f, z + 6f);
			door.doorTrans = doorGeo.transform;
			door.AnimNode = Make.Anim(doorGeo, "door_open", 1f);
			door.doorHeightVector = O("doorTop", 3.5f, z + 6f).transform;
			door.wheelRot = O("doorWheel", 2f, z + 5f).transform;
			door.useButtonAnim = true;
			door.buttonNode = FloorButton("doorButton", z + 3f);
			door.doorAudio = Make.Audio(pad);
			door.movingAudioClip = Make.Clip("doorMoving");
			door.endAudioClip = Make.Clip("doorEnd");

			GameObject press = O("floorButtonPress", 0.3f, z + 8f);
			Make.Box(press, new Vector3(2f, 0.6f, 1f), true);
			press.AddComponent<TRIGGER_floorButtonPress>().floorButtonAnim = FloorButton("floorButton", z + 8f);

			GameObject neutral = O("neutralButton", 0.3f, z + 10f);
			Make.Box(neutral, new Vector3(2f, 0.6f, 1f), true);
			neutral.AddComponent<TRIGGER_neutralButton>().neutralTRANS = O("neutralButtonGeo", 0.05f, z + 10f).transform;

			GameObject drill = Zone("drill", z + 12f, 2f);
			drill.AddComponent<LOCOMOTION_drill>().wheelAnim = O("drillBit", 1f, z + 13f).transform;
		}

		///////////// Bounce pad and spring (J28)

		[Scene("bounceTestLevel")]
		static void Bounce(string name)
		{
			Stations(name, "bounceTestLevel", new[] { "bounceTestLevel" }, z =>
			{
				GameObject pad = O("bouncePad", 0.3f, z + 3f);
				Make.Box(pad, new Vector3(2f, 0.6f, 1.5f), true);
				pad.AddComponent<TRIGGER_bounce>().bounceySpeed = 8f;
				GameObject spring = O("bouncySpring", 0.3f, z + 3f);
				spring.tag = "bouncySpring";
				Make.Anim(spring, "bounce", 0.5f);
				spring.AddComponent<TRIGGER_bouncySpringA>();
			});
		}

		///////////// Scene-wired triggers (J29)

		[Scene("triggerTestLevel")]
		static void Triggers(string name)
		{
			Stations(name, "triggerTestLevel", new[] { "triggerTestLevel" }, z =>
			{
				// a trap that plays once when the dodo enters and is re-armed as it leaves
				GameObject trap = Zone("trapTrigger", z + 3f, 1f);
				TRIGGER_activateAnim anim = trap.AddComponent<TRIGGER_activateAnim>();
				anim.animObj = Make.Anim(O("trap", 3f, z + 3f), "trap_fall", 1f);
				anim.animName = "trap_fall";
				TRIGGER_simpleExit exit = Zone("trapReset", z + 3f, 1f).AddComponent<TRIGGER_simpleExit>();
				exit.effectedObj = trap;
				exit.executeCommand = "resetTrap";

				// switches on the colliders and renderers the aspect-ratio controller holds
				language_aspectRatioController aspect = Make.Script<language_aspectRatioController>("aspectRatioController");
				GameObject sign = O("aspectSign", 3f, z + 8f); // above the dodo's head
				aspect.collideList = new Collider[] { Make.Box(sign, Vector3.one) };
				aspect.rendererList = new[] { sign.AddComponent<Renderer>() };
				aspect.collideList[0].enabled = aspect.rendererList[0].enabled = false;
				TRIGGER_simpleEnter enter = Zone("aspectEnter", z + 6f, 1f).AddComponent<TRIGGER_simpleEnter>();
				enter.effectedObj = aspect.gameObject;
				enter.executeCommand = "enableAll";
				enter.sendType = true;

				// help text that fades in and follows the dodo while it is near
				CONTROL_infoHelp help = Zone("infoHelp", z + 10f, 3f).AddComponent<CONTROL_infoHelp>();
				help.infoText = Make.Text("infoHelpText", 0f, 0f, "Jump!", false);
				help.infoText.color = new Color(1f, 1f, 1f, 0f);
				help.targetPosition = GameObject.FindWithTag("CharCtrl_dodo").transform;
			});
			Make.Text("unloadText", 0.5f, 0.9f, "Dungeon", false).gameObject.AddComponent<guiText_UnloadStart>();

			// the help for touch and, beside it, the one for a controller; each shows only in its own input mode
			GameObject hud = GameObject.FindWithTag("BRAIN_GUI_HUD");
			BRAIN_language language = Make.Script<BRAIN_language>("languageBrain");
			foreach (string help in new[] { "touchHelp", "mfiHelp" })
			{
				mfi_help mfiHelp = Make.Button(help, help == "touchHelp" ? 0.3f : 0.7f, 0.5f, 0.3f, 0.3f, false).gameObject.AddComponent<mfi_help>();
				mfiHelp.textureFuncs = mfiHelp.GetComponent<touchFunctions_GUITEXTURE>();
				mfiHelp.textureFuncs.defaultCol = new Color(0.5f, 0.5f, 0.5f, 0.5f);
				mfiHelp.inputTouch = hud.GetComponent<input_touch_gameplay>();
				mfiHelp.inputMfi = hud.GetComponent<input_mfi_gameplay>();
				mfiHelp.languageBrain = language;
				mfiHelp.helpTextures = Make.Texs(help, 10);
				mfiHelp.isForTouch = help == "touchHelp";
			}

			VignetteCTRL vignette = Camera.main.gameObject.AddComponent<VignetteCTRL>();
			vignette.curShader = new Shader("vignette");
			vignette.VignettePower = 9f;
		}
	}
}
