// The host's part of the engine: starts the game, feeds typed input, runs frames and prints the screen.
// Nothing here decides a game result.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// Holds the session state that survives between commands: the touches alive across frames, a
	/// lowercase name-to-KeyCode lookup, and how many opened URLs have already been reported. Start
	/// resets that state and hooks the scene builders before the first scene loads.
	/// </summary>
	public static class Game
	{
		public const string firstScene = "splashScreen";
		/// <summary>
		/// Touches keyed by finger id. Frame hands their values to Input, then removes Ended or
		/// Canceled ones and turns the rest Stationary, so a Began or Moved phase is seen for a
		/// single frame.
		/// </summary>
		static readonly Dictionary<int, Touch> fingers = new Dictionary<int, Touch>();
		/// <summary>
		/// GroupBy keeps one KeyCode per ToString name, so enum members that print the same text
		/// cannot make ToDictionary throw on a duplicate key. Keys are lowercased so lookups ignore
		/// case.
		/// </summary>
		static readonly Dictionary<string, KeyCode> keyNames = Enum.GetValues(typeof(KeyCode)).Cast<KeyCode>()
			.GroupBy(k => k.ToString()).ToDictionary(g => g.Key.ToLowerInvariant(), g => g.First());
		/// <summary>
		/// Index of the first entry in Application.openedURLs that NewURLs has not yet printed;
		/// Start sets it back to 0.
		/// </summary>
		static int urlsShown;

		// A fresh engine at the given scene, with prefs read from prefsPath (null: the prefs in memory are kept).
		public static void Start(string prefsPath, string scene = firstScene)
		{
			// Installs Scenes.Build as the engine's scene builder, and the build order, before any
			// scene is loaded.
			Scenes.Hook();
			Engine.Reset();
			fingers.Clear();
			urlsShown = 0;
			PlayerPrefs.path = prefsPath;
			if (prefsPath != null) PlayerPrefs.Load();
			Engine.LoadScene(scene);
		}

		public static void Frame()
		{
			// Touches are pushed to Input before the engine steps, so scripts see this frame's
			// phases during Engine.Frame.
			Input.SetTouches(fingers.Values.ToArray());
			Engine.Frame();
			// The keys are copied because the loop removes or replaces entries, which would break
			// a live enumeration of the dictionary.
			foreach (int id in fingers.Keys.ToArray())
			{
				Touch t = fingers[id];
				if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) fingers.Remove(id);
				else fingers[id] = new Touch(id, t.position, TouchPhase.Stationary);
			}
		}

		static void Wait(float seconds)
		{
			// Converts seconds to frames at Engine.frameStep and always runs at least one. For
			// example, if the step were 0.02, wait 0.5 gives 25 frames and wait 0 still gives 1.
			int frames = Math.Max(1, (int)Math.Round(seconds / Engine.frameStep));
			for (int i = 0; i < frames; i++) Frame();
		}

		static void Finger(int id, float x, float y, TouchPhase phase) { fingers[id] = new Touch(id, new Vector2(x, y), phase); }

		/// <summary>
		/// Uses finger id 9, apart from the default id 0 of down, move and up. Began and Ended each
		/// get their own frame.
		/// </summary>
		static void Tap(float x, float y)
		{
			Finger(9, x, y, TouchPhase.Began); Frame();
			Finger(9, x, y, TouchPhase.Ended); Frame();
		}

		/// <summary>
		/// The button is held for one frame and released on the next, so scripts see the down edge
		/// and the up edge on separate frames.
		/// </summary>
		static void Press(string button)
		{
			Input.SetButton(button, true); Frame();
			Input.SetButton(button, false); Frame();
		}

		static void Key(KeyCode key)
		{
			Input.SetKey(key, true); Frame();
			Input.SetKey(key, false); Frame();
		}

		/// <summary>
		/// Parses with the invariant culture, so "0.5" reads the same under any locale. Bad text
		/// throws FormatException, which Program prints as an error.
		/// </summary>
		static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

		/// <summary>
		/// Case-insensitive lookup in keyNames. An unknown name throws ArgumentException, which
		/// Program turns into an "error:" line.
		/// </summary>
		static KeyCode KeyNamed(string s)
		{
			KeyCode k;
			if (keyNames.TryGetValue(s.ToLowerInvariant(), out k)) return k;
			throw new ArgumentException("unknown key " + s);
		}

		public static readonly string help =
			"commands: hold B | release B | press B (Input Manager buttons, e.g. keyboard_right, dodoJump, Pause)\n" +
			"  key K | holdkey K | releasekey K (KeyCodes, e.g. JoystickButton0) | axis A V (e.g. axis droid_dpad_H 1)\n" +
			"  joystick on|off | touch X Y (a tap, pixels, origin bottom-left) | down X Y [F] | move X Y [F] | up [F]\n" +
			"  wait S | frame [N] | show | prefs | load SCENE | screen W H | pause | unpause | quit";

		// Runs one typed command; returns what it prints, or null for quit.
		public static string Command(string line)
		{
			// Splits on spaces and tabs and drops empty pieces. Blank lines and lines starting
			// with # return "" without running a frame.
			string[] w = line.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0 || w[0].StartsWith("#")) return "";
			// Finger id for down, move and up when no id is given. A missing required word makes
			// w[n] throw, and Program reports that as an error.
			int finger = 0;
			switch (w[0].ToLowerInvariant())
			{
				case "hold": Input.SetButton(w[1], true); Frame(); break;
				case "release": Input.SetButton(w[1], false); Frame(); break;
				case "press": Press(w[1]); break;
				case "key": Key(KeyNamed(w[1])); break;
				case "holdkey": Input.SetKey(KeyNamed(w[1]), true); Frame(); break;
				case "releasekey": Input.SetKey(KeyNamed(w[1]), false); Frame(); break;
				case "axis": Input.SetAxis(w[1], F(w[2])); Frame(); break;
				// Any word other than "on" empties the joystick name list.
				case "joystick": Input.SetJoystickNames(w[1] == "on" ? new[] { "Controller (stand-in)" } : new string[0]); Frame(); break;
				case "touch": Tap(F(w[1]), F(w[2])); break;
				case "down":
					// The optional fourth word picks the finger. For example, "down 100 200 2"
					// puts finger 2 at (100, 200) as Began.
					if (w.Length > 3) finger = int.Parse(w[3]);
					Finger(finger, F(w[1]), F(w[2]), TouchPhase.Began); Frame(); break;
				case "move":
					if (w.Length > 3) finger = int.Parse(w[3]);
					Finger(finger, F(w[1]), F(w[2]), TouchPhase.Moved); Frame(); break;
				case "up":
					// "up" takes the finger id as its second word. When that finger has no touch,
					// a frame still runs.
					if (w.Length > 1) finger = int.Parse(w[1]);
					Touch t;
					// The finger ends at its last position. The Ended touch is delivered in the
					// frame below and then removed by Frame.
					if (fingers.TryGetValue(finger, out t)) Finger(finger, t.position.x, t.position.y, TouchPhase.Ended);
					Frame(); break;
				case "wait": Wait(F(w[1])); break;
				// An N of 0 or less runs no frames.
				case "frame": for (int i = 0, n = w.Length > 1 ? int.Parse(w[1]) : 1; i < n; i++) Frame(); break;
				case "show": return Show();
				case "prefs": return Prefs();
				case "load": Engine.LoadScene(w[1]); break;
				case "screen": Screen.width = int.Parse(w[1]); Screen.height = int.Parse(w[2]); break;
				// pause only broadcasts OnApplicationPause and runs no frame; unpause is just one
				// frame.
				case "pause": Engine.Broadcast("OnApplicationPause"); break;
				case "unpause": Frame(); break;
				// Prefs are saved after the quit broadcast, so values that quit handlers set are
				// included. Returning null tells Program to stop.
				case "quit": Engine.Broadcast("OnApplicationQuit"); PlayerPrefs.Save(); return null;
				case "help": return help;
				default: return "unknown command: " + w[0] + "\n" + help;
			}
			return NewURLs();
		}

		static string NewURLs()
		{
			StringBuilder sb = new StringBuilder();
			// Advances urlsShown past each URL it prints, so each URL is reported here once. An
			// empty result prints nothing in Program.
			for (; urlsShown < Application.openedURLs.Count; urlsShown++) sb.AppendLine("opened URL: " + Application.openedURLs[urlsShown]);
			return sb.ToString().TrimEnd();
		}

		public static string Prefs()
		{
			StringBuilder sb = new StringBuilder("prefs:");
			// Sorted by key so the listing order is stable between calls.
			foreach (KeyValuePair<string, object> kv in PlayerPrefs.all.OrderBy(kv => kv.Key)) sb.Append("\n  ").Append(kv.Key).Append(" = ").Append(kv.Value);
			return sb.ToString();
		}

		// The screen as text: level, enabled GUI texts and textures on the screen with their rects, enabled renderers
		// on the screen through the main camera with their screen points (a particle system's while it plays), the dodo where there is one.
		public static string Show()
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("level: " + Application.loadedLevelName + (Time.timeScale == 0f ? " (paused)" : ""));
			Camera cam = Camera.main;
			foreach (GameObject go in Engine.sceneObjects)
			{
				GUIText text = go.GetComponent<GUIText>();
				// Leaves out texts that are empty, nearly transparent (alpha 0.01 or less) or off
				// screen. Newlines are escaped so each entry stays on one line.
				if (text != null && text.enabled && !string.IsNullOrEmpty(text.text) && text.color.a > 0.01f && OnScreen(text.GetScreenRect()))
					sb.AppendLine("  text \"" + text.text.Replace("\n", "\\n") + "\" [" + text.GetScreenRect() + "]");
				GUITexture tex = go.GetComponent<GUITexture>();
				// The full-screen fadeToBlack texture is skipped by name. The texture's name is
				// added only when it differs from the object's name.
				if (tex != null && tex.enabled && go.name != "fadeToBlack" && OnScreen(tex.GetScreenRect()))
					sb.AppendLine("  texture " + go.name + (tex.texture != null && tex.texture.name != go.name ? " (" + tex.texture.name + ")" : "") + " [" + tex.GetScreenRect() + "]");
				Renderer r = go.GetComponent<Renderer>();
				ParticleSystem ps = go.GetComponent<ParticleSystem>();
				// Objects that cannot be projected get (-1, 0, 0). Its z of 0 fails the p.z > 0
				// test below, as does any point behind the camera.
				Vector3 p = r != null && r.enabled && cam != null && (ps == null || ps.isPlaying) ? cam.WorldToScreenPoint(go.transform.position) : new Vector3(-1f, 0f, 0f);
				if (p.z > 0f && OnScreen(new Rect(p.x, p.y, 0f, 0f)))
					sb.AppendLine(string.Format(CultureInfo.InvariantCulture, "  object {0} at {1:0} {2:0}", go.name, p.x, p.y));
			}
			GameObject dodo = GameObject.FindWithTag("CharCtrl_dodo");
			if (dodo != null) sb.AppendLine("  dodo at " + dodo.transform.position + ShowDodo());
			// Unlike Command, Show lists every URL opened so far and leaves urlsShown unchanged.
			foreach (string url in Application.openedURLs) sb.AppendLine("  opened URL: " + url);
			return sb.ToString().TrimEnd();
		}

		/// <summary>
		/// True when any part of r overlaps the screen, with an edge at 0 counting. A rect at x -50
		/// with width 50 counts, since x + width = 0; a rect at x = Screen.width does not. A
		/// zero-size rect needs 0 &lt;= x &lt; width.
		/// </summary>
		static bool OnScreen(Rect r) { return r.x < Screen.width && r.x + r.width >= 0f && r.y < Screen.height && r.y + r.height >= 0f; }

		// Health and eggs, where the level has them.
		static string ShowDodo()
		{
			// Each part is omitted when BRAIN_game or its component is missing.
			GameObject game = GameObject.FindWithTag("BRAIN_game");
			BRAIN_health health = game == null ? null : game.GetComponent<BRAIN_health>();
			BRAIN_eggs eggs = game == null ? null : game.GetComponent<BRAIN_eggs>();
			return (health != null ? ", health " + health.playerHealth : "") + (eggs != null ? ", eggs " + eggs.eggsCollected : "");
		}
	}
}
