// Each test starts a fresh engine (prefs in memory only) and drives it as a player would.
using System.Linq;
using Host;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
	/// <summary>
	/// Runs before every test. Debug, PlayerPrefs and Input are static and shared by all tests, so
	/// they are reset here, and the assembly attribute above stops tests from running in parallel
	/// over that state.
	/// </summary>
	protected SceneTest() { Debug.quiet = true; PlayerPrefs.path = null; PlayerPrefs.DeleteAll(); Input.SetJoystickNames(); }

	protected static void Start(string scene) { Game.Start(null, scene); }
	/// <summary>
	/// Runs the commands in order and returns only the last command's output. With no commands it
	/// returns "".
	/// </summary>
	protected static string Do(params string[] commands)
	{
		string last = "";
		foreach (string c in commands) last = Game.Command(c);
		return last;
	}
	protected static string Level { get { return Application.loadedLevelName; } }
	/// <summary>
	/// Throws if no scene object has the name.
	/// </summary>
	protected static GameObject Named(string name) { return Engine.sceneObjects.First(go => go.name == name); }
	/// <summary>
	/// Skips same-named objects that lack a T and returns null if none has one.
	/// </summary>
	protected static T Named<T>(string name) where T : Component { return Engine.sceneObjects.Where(go => go.name == name).Select(go => go.GetComponent<T>()).FirstOrDefault(c => c != null); }
	/// <summary>
	/// Returns null when no object carries the tag.
	/// </summary>
	protected static T Find<T>(string tag) where T : Component { GameObject go = GameObject.FindWithTag(tag); return go == null ? null : go.GetComponent<T>(); }
}
