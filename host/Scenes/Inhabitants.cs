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
		static void Sensor(GameObject mover)
		{
			GameObject s = O(mover.name + "Sensor", mover.transform.position.y - 0.5f, mover.transform.position.z, mover.transform);
			s.AddComponent<Rigidbody>().isKinematic = true;
			Make.Box(s, new Vector3(0.4f, 0.6f, 0.6f), true);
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
			raw.AddComponent<Rigidbody>().isKinematic = true;
			Make.Box(raw, new Vector3(0.4f, 0.6f, 0.6f), true).center = new Vector3(0f, -0.5f, 0f);
			LOCOMOTION_wonderer loco = raw.AddComponent<LOCOMOTION_wonderer>();
			Make.Audio(raw);
			loco.geoParent = Make.Anim(O(n + "Turn", 0f, z + 6f, raw.transform), "wonderer_turn", 0.3f, "wonderer_turnBack", 0.3f);

			GameObject geo = O(n + "Geo", 0f, z + 6f);
			geo.AddComponent<Rigidbody>().isKinematic = true;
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

		// The mechanical wanderer runs from the start, pauses and shakes at each waypoint, hurts on touch.
		static void MechanicalWanderer(float z)
		{
			GameObject mech = O("mechanicalWanderer", 0f, z + 6f);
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
			Sensor(mech);
			Hurt(0.55f, z + 6f, mech.transform);
			TRIGGER_activateMechanicalWanderer activate = Make.Script<TRIGGER_activateMechanicalWanderer>("mechanicalActivate");
			activate.wondererRawMovement = move;
			activate.startActive = true;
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
			ball.AddComponent<Rigidbody>().isKinematic = true;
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
	}
}
