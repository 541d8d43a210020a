// Stand-in for the Unity engine: time, screen, application, saved prefs, input, debug and system info.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		/// <summary>
		/// The fixed step starts at 0.02 seconds, and in this stub only engine code can change it,
		/// unlike Unity, where scripts may set it.
		/// </summary>
		public static float fixedDeltaTime { get; internal set; } = 0.02f;
		public static float timeScale { get; set; } = 1f;
	}

	public static class Screen
	{
		/// <summary>
		/// Width and height are fixed values that any caller can set, unlike Unity, where
		/// Screen.width and height are read-only and report the actual window size.
		/// </summary>
		public static int width { get; set; } = 1024;
		public static int height { get; set; } = 768;
	}

	public static class Application
	{
		public static readonly List<string> openedURLs = new List<string>();
		public static string loadedLevelName { get; internal set; } = "";
		public static int loadedLevel { get { return Engine.sceneOrder.IndexOf(loadedLevelName); } }
		public static int targetFrameRate { get; set; }
		public static void LoadLevel(string name) { Engine.RequestLoad(name); }
		public static void LoadLevel(int index) { Engine.RequestLoad(Engine.sceneOrder[index]); }
		/// <summary>
		/// Only records the URL in openedURLs; unlike Unity, nothing is opened.
		/// </summary>
		public static void OpenURL(string url) { openedURLs.Add(url); }
	}

	public static class Debug
	{
		public static bool quiet;
		public static void Log(object message) { if (!quiet) Console.WriteLine("log: " + message); }
	}

	public static class SystemInfo
	{
		/// <summary>
		/// Gives a fixed string, unlike Unity, which reports the model of the device it runs on.
		/// </summary>
		public static string deviceModel { get { return "stand-in device"; } }
		public static bool supportsImageEffects { get { return true; } }
	}

	// Typed keys, kept in memory; Save writes them to the file at path, Load reads it back.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static string path;

		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int i ? i : 0; }
		public static float GetFloat(string key) { object v; return values.TryGetValue(key, out v) && v is float f ? f : 0f; }
		public static string GetString(string key) { object v; return values.TryGetValue(key, out v) && v is string s ? s : ""; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value ?? ""; }
		public static void DeleteAll() { values.Clear(); }
		public static IEnumerable<KeyValuePair<string, object>> all { get { return new Dictionary<string, object>(values); } }

		public static void Save()
		{
			if (string.IsNullOrEmpty(path)) return;
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, object> kv in values)
			{
				string kind = kv.Value is int ? "int" : kv.Value is float ? "float" : "string";
				string text = kv.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
				sb.Append(kind).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(text)).Append('\n');
			}
			File.WriteAllText(path, sb.ToString());
		}

		public static void Load()
		{
			values.Clear();
			if (string.IsNullOrEmpty(path) || !File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				string[] parts = line.Split('\t');
				if (parts.Length != 3) continue;
				string key = Unescape(parts[1]), text = Unescape(parts[2]);
				if (parts[0] == "int") values[key] = int.Parse(text, CultureInfo.InvariantCulture);
				else if (parts[0] == "float") values[key] = float.Parse(text, CultureInfo.InvariantCulture);
				else values[key] = text;
			}
		}

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n"); }

		static string Unescape(string s)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] == '\\' && i + 1 < s.Length) { i++; sb.Append(s[i] == 't' ? '\t' : s[i] == 'n' ? '\n' : s[i]); }
				else sb.Append(s[i]);
			}
			return sb.ToString();
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Touch(int fingerId, Vector2 position, TouchPhase phase) { this.fingerId = fingerId; this.position = position; this.phase = phase; }
		public int fingerId { get; private set; }
		public Vector2 position { get; private set; }
		public TouchPhase phase { get; private set; }
	}

	public enum KeyCode
	{
		JoystickButton0 = 330, JoystickButton1, JoystickButton2, JoystickButton3, JoystickButton4, JoystickButton5,
		JoystickButton6, JoystickButton7, JoystickButton8, JoystickButton9, JoystickButton10, JoystickButton11,
		JoystickButton12, JoystickButton13, JoystickButton14, JoystickButton15,
		Joystick1Button0 = 350
	}

	// The host sets the input of each frame; Down and Up are true on one frame only.
	public static class Input
	{
		static readonly HashSet<string> buttons = new HashSet<string>(), buttonsBefore = new HashSet<string>();
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>(), keysBefore = new HashSet<KeyCode>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static string[] joystickNames = new string[0];
		static Touch[] currentTouches = new Touch[0];

		public static void SetButton(string name, bool down) { if (down) buttons.Add(name); else buttons.Remove(name); }
		public static void SetKey(KeyCode key, bool down) { if (down) keys.Add(First(key)); else keys.Remove(First(key)); }
		// The first controller's button N is both JoystickButtonN and Joystick1ButtonN.
		static KeyCode First(KeyCode key) { return key >= KeyCode.Joystick1Button0 && key < KeyCode.Joystick1Button0 + 20 ? key - 20 : key; }
		public static void SetAxis(string name, float value) { axes[name] = value; }
		public static void SetJoystickNames(params string[] names) { joystickNames = names; }
		public static void SetTouches(params Touch[] touches) { currentTouches = touches; }

		internal static void EndFrame()
		{
			buttonsBefore.Clear(); buttonsBefore.UnionWith(buttons);
			keysBefore.Clear(); keysBefore.UnionWith(keys);
		}

		internal static void Clear()
		{
			buttons.Clear(); buttonsBefore.Clear(); keys.Clear(); keysBefore.Clear(); axes.Clear();
			joystickNames = new string[0]; currentTouches = new Touch[0];
		}

		public static bool GetButton(string name) { return buttons.Contains(name); }
		public static bool GetButtonDown(string name) { return buttons.Contains(name) && !buttonsBefore.Contains(name); }
		public static bool GetButtonUp(string name) { return !buttons.Contains(name) && buttonsBefore.Contains(name); }
		public static bool GetKey(KeyCode key) { return keys.Contains(First(key)); }
		public static bool GetKeyDown(KeyCode key) { return GetKey(key) && !keysBefore.Contains(First(key)); }
		public static bool GetKeyUp(KeyCode key) { return !GetKey(key) && keysBefore.Contains(First(key)); }
		public static float GetAxis(string name) { float v; return axes.TryGetValue(name, out v) ? v : 0f; }
		/// <summary>
		/// Returns exactly what GetAxis gives. In Unity, GetAxis can be smoothed by the input
		/// settings while GetAxisRaw is not, but this stub smooths neither.
		/// </summary>
		public static float GetAxisRaw(string name) { return GetAxis(name); }
		public static string[] GetJoystickNames() { return (string[])joystickNames.Clone(); }
		public static int touchCount { get { return currentTouches.Length; } }
		public static Touch[] touches { get { return (Touch[])currentTouches.Clone(); } }
		public static Touch GetTouch(int index) { return currentTouches[index]; }
	}
}
