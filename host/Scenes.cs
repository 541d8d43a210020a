// The one place that builds each scene, by name, as Unity would load it. Each builder is a static
// method marked [Scene("name", ...)] in host/Scenes/; the host and the tests load scenes through here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Host
{
	[AttributeUsage(AttributeTargets.Method)]
	public class SceneAttribute : Attribute
	{
		public readonly string[] names;
		public SceneAttribute(params string[] names) { this.names = names; }
	}

	public static class Scenes
	{
		// The build order, for LoadLevel(int) and loadedLevel.
		public static readonly string[] order = new[]
		{
			"splashScreen", "cleanPlayLevel", "languageScreen", "headphoneLevel", "mainMenuLevel", "loadingScreen",
			"cutSceneA1", "cutSceneB1", "tutorialLevel", "doorRoomLevel1", "finalLevel", "statsScreen", "costumeLevel",
			"creditLevel", "completionLevel",
		}.Concat(Gameplay.levelNames).Concat(new[] { "prototypeLevel" }).ToArray();

		static Dictionary<string, MethodInfo> builders;

		static void Find()
		{
			if (builders != null) return;
			builders = new Dictionary<string, MethodInfo>();
			foreach (Type t in typeof(Scenes).Assembly.GetTypes())
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				{
					SceneAttribute a = m.GetCustomAttribute<SceneAttribute>();
					if (a != null) foreach (string n in a.names) builders[n] = m;
				}
			// The gameplay levels, one builder for all their names.
			foreach (string n in Gameplay.levelNames) builders[n] = typeof(Gameplay).GetMethod("BuildLevel");
		}

		// Builds the named scene into the (empty) engine scene; an unknown name leaves it empty.
		public static void Build(string name)
		{
			Find();
			MethodInfo m;
			if (!builders.TryGetValue(name, out m)) { Console.WriteLine("no scene named " + name); return; }
			m.Invoke(null, m.GetParameters().Length == 1 ? new object[] { name } : null);
		}

		public static void Hook()
		{
			Engine.sceneBuilder = Build;
			Engine.sceneOrder = new List<string>(order);
		}
	}
}
