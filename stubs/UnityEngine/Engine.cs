// Stand-in for the Unity engine: the player loop that the host drives (scene loading, frames,
// messages by name, coroutines, Invoke, trigger contacts). Not part of Unity's own API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class YieldInstruction { }
	/// <summary>
	/// A Coroutine here has no link to its routine, so a routine that yields one matches no wait in
	/// Resume and never continues; Unity resumes it when the nested coroutine finishes.
	/// </summary>
	public class Coroutine : YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction { internal float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
	public sealed class WaitForFixedUpdate : YieldInstruction { }
	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public static class Engine
	{
		internal class Routine
		{
			public IEnumerator body;
			public string name;
			public bool done;
			public object wait;
			public float resumeAt;
			public int yieldFrame;
		}

		// The host gives the builder of each scene by name and the build order (for LoadLevel(int)).
		public static Action<string> sceneBuilder;
		public static List<string> sceneOrder = new List<string>();
		public static float frameStep = 0.02f;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Collider> colliders = new List<Collider>();
		internal static readonly List<Animation> animations = new List<Animation>();
		static readonly List<MonoBehaviour> toAwake = new List<MonoBehaviour>();
		static readonly Dictionary<long, Collider[]> contacts = new Dictionary<long, Collider[]>();
		static bool building;
		static string pendingLevel;
		static int frame;

		public static IList<GameObject> sceneObjects { get { return objects.AsReadOnly(); } }

		internal static void Register(GameObject go) { objects.Add(go); }

		internal static void RegisterComponent(Component c)
		{
			if (c is Collider col) colliders.Add(col);
			if (c is Animation anim) animations.Add(anim);
			if (c is MonoBehaviour mb)
			{
				behaviours.Add(mb);
				if (building) toAwake.Add(mb);
				else Awake(mb);
			}
		}

		// Like Unity's Script Execution Order: a scene builder lets a script awake after the scene's others.
		public static void AwakeLast(MonoBehaviour mb) { if (toAwake.Remove(mb)) toAwake.Add(mb); }

		internal static void Unregister(GameObject go)
		{
			objects.Remove(go);
			foreach (Component c in go.components)
			{
				if (c is Collider col) colliders.Remove(col);
				if (c is Animation anim) animations.Remove(anim);
				if (c is MonoBehaviour mb) { behaviours.Remove(mb); toAwake.Remove(mb); }
			}
			foreach (Transform child in go.transform.children) Unregister(child.gameObject);
		}

		// Takes a built object out of the scene so that it serves as a prefab for Instantiate.
		public static void MakePrefab(GameObject go)
		{
			Unregister(go);
			go.isPrefab = true;
			foreach (Transform child in go.transform.children) MakePrefab(child.gameObject);
		}

		static void Awake(MonoBehaviour mb)
		{
			if (mb.awoken) return;
			mb.awoken = true;
			Call(mb, "Awake", null, false);
		}

		// Loads a scene at once: the old scene is gone, the host builds the new one, every Awake runs.
		public static void LoadScene(string name)
		{
			// Only OnDisable reaches the old scene's scripts; Unity also sends OnDestroy to each
			// object it unloads.
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (mb.enabled && mb.awoken) Call(mb, "OnDisable", null, false);
			foreach (GameObject go in objects) { go.destroyed = true; foreach (Component c in go.components) c.destroyed = true; }
			objects.Clear(); behaviours.Clear(); colliders.Clear(); animations.Clear(); contacts.Clear(); toAwake.Clear();
			pendingLevel = null;
			Application.loadedLevelName = name;
			building = true;
			try { sceneBuilder(name); }
			finally { building = false; }
			foreach (MonoBehaviour mb in toAwake.ToArray()) Awake(mb);
			toAwake.Clear();
		}

		internal static void RequestLoad(string name) { pendingLevel = name; }

		// Sends a message to every script of the scene (OnApplicationPause, OnApplicationQuit).
		public static void Broadcast(string methodName)
		{
			foreach (MonoBehaviour mb in behaviours.ToArray()) Call(mb, methodName, null, false);
		}

		// Runs one frame of frameStep seconds.
		public static void Frame()
		{
			frame++;
			Time.deltaTime = frameStep * Time.timeScale;
			Time.time += Time.deltaTime;
			RunStarts();
			if (Time.timeScale > 0f)
			{
				// FixedUpdate runs once per frame with fixedDeltaTime set to the unscaled
				// frameStep; Unity runs it as many times as fixed steps fit in the elapsed time,
				// and fixedDeltaTime is a setting of its own.
				Time.fixedDeltaTime = frameStep;
				foreach (MonoBehaviour mb in behaviours.ToArray())
					if (mb.enabled && mb.started && !mb.destroyed) Call(mb, "FixedUpdate", null, false);
				Physics.Step();
				Resume(r => r.wait is WaitForFixedUpdate);
			}
			RunStarts();
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (mb.enabled && mb.started && !mb.destroyed) Call(mb, "Update", null, false);
			Resume(r => r.wait == null ? r.yieldFrame < frame : r.wait is WaitForSeconds && Time.time >= r.resumeAt);
			foreach (MonoBehaviour mb in behaviours.ToArray())
			{
				if (mb.destroyed) continue;
				List<KeyValuePair<string, float>> due = mb.invokes.FindAll(i => Time.time >= i.Value);
				foreach (KeyValuePair<string, float> i in due)
				{
					mb.invokes.Remove(i);
					if (!mb.destroyed) Call(mb, i.Key, null, false);
				}
			}
			foreach (Animation a in animations.ToArray()) a.Advance(Time.deltaTime);
			Camera cam = Camera.main;
			if (cam != null)
			{
				// Each script gets fresh blank textures and one script's output never feeds the
				// next; Unity passes the rendered image and chains the image effects.
				RenderTexture source = new RenderTexture(), destination = new RenderTexture();
				foreach (Component c in cam.gameObject.components.ToArray())
					if (c is MonoBehaviour mb && mb.enabled) Call(mb, "OnRenderImage", new object[] { source, destination }, true);
			}
			Resume(r => r.wait is WaitForEndOfFrame);
			Input.EndFrame();
			if (pendingLevel != null) LoadScene(pendingLevel);
		}

		// Back to a fresh engine: no scene, time at zero, no input.
		public static void Reset()
		{
			LoadSceneNone();
			Time.time = 0f; Time.deltaTime = 0f; Time.timeScale = 1f;
			Input.Clear();
			Application.openedURLs.Clear();
			Screen.width = 1024; Screen.height = 768;
		}

		static void LoadSceneNone()
		{
			Action<string> builder = sceneBuilder;
			sceneBuilder = n => { };
			LoadScene("");
			sceneBuilder = builder;
		}

		static void RunStarts()
		{
			foreach (MonoBehaviour mb in behaviours.ToArray())
			{
				if (!mb.enabled || mb.started || !mb.awoken || mb.destroyed) continue;
				mb.started = true;
				Call(mb, "Start", null, false);
			}
		}

		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator body, string name)
		{
			if (body == null) return new Coroutine();
			Routine r = new Routine { body = body, name = name };
			owner.routines.Add(r);
			Step(owner, r);
			return new Coroutine();
		}

		static void Step(MonoBehaviour owner, Routine r)
		{
			if (r.done) return;
			if (!r.body.MoveNext()) { r.done = true; owner.routines.Remove(r); return; }
			r.wait = r.body.Current;
			r.yieldFrame = frame;
			if (r.wait is WaitForSeconds w) r.resumeAt = Time.time + w.seconds;
		}

		static void Resume(Predicate<Routine> ready)
		{
			foreach (MonoBehaviour mb in behaviours.ToArray())
				foreach (Routine r in mb.routines.ToArray())
					if (!r.done && !mb.destroyed && ready(r)) Step(mb, r);
		}

		// Calls a method by name, whatever its access, as Unity's messages do.
		internal static MethodInfo FindMethod(Type type, string name, bool withArgument)
		{
			MethodInfo fallback = null;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != name) continue;
					int n = m.GetParameters().Length;
					if (n == (withArgument ? 1 : 0)) return m;
					if (n == 0 || (name == "OnRenderImage" && n == 2)) fallback = m;
				}
			return fallback;
		}

		internal static bool Call(MonoBehaviour target, string name, object value, bool withArgument)
		{
			MethodInfo m = FindMethod(target.GetType(), name, withArgument);
			if (m == null) return false;
			int n = m.GetParameters().Length;
			object[] args = n == 0 ? null : (n == 1 ? new[] { value } : (object[])value);
			object result;
			try { result = m.Invoke(target, args); }
			catch (TargetInvocationException e)
			{
				// As in Unity, an exception in a script is logged and the frame goes on.
				Console.Error.WriteLine("exception in " + target.GetType().Name + "." + name + ": " + e.InnerException);
				return true;
			}
			if (result is IEnumerator e2) StartRoutine(target, e2, null);
			return true;
		}

		// Trigger contacts: reported to the scripts on both objects.
		internal static void Contact(Collider a, Collider b, bool overlap)
		{
			long key = ((long)Math.Min(a.id, b.id) << 32) | (uint)Math.Max(a.id, b.id);
			bool had = contacts.ContainsKey(key);
			if (overlap && !had) { contacts[key] = new[] { a, b }; Notify(a, b, "OnTriggerEnter"); }
			else if (overlap) Notify(a, b, "OnTriggerStay");
			else if (had) { contacts.Remove(key); Notify(a, b, "OnTriggerExit"); }
		}

		internal static void DropContacts(Predicate<Collider> gone)
		{
			List<long> keys = new List<long>();
			foreach (KeyValuePair<long, Collider[]> kv in contacts) if (gone(kv.Value[0]) || gone(kv.Value[1])) keys.Add(kv.Key);
			foreach (long k in keys) contacts.Remove(k);
		}

		static void Notify(Collider a, Collider b, string message)
		{
			Deliver(a, b, message);
			Deliver(b, a, message);
		}

		static void Deliver(Collider self, Collider other, string message)
		{
			GameObject body = Physics.BodyObject(self);
			foreach (GameObject go in body == null || body == self.gameObject ? new[] { self.gameObject } : new[] { self.gameObject, body })
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour mb && !mb.destroyed) Call(mb, message, other, true);
		}

		// Instantiate: copies the object, its components and children; references inside the copy point at the copy.
		internal static GameObject Clone(GameObject original)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			List<GameObject> made = new List<GameObject>();
			GameObject copy = CopyTree(original, map, made);
			foreach (GameObject go in made)
				foreach (Component c in go.components) Remap(c, map);
			foreach (GameObject go in made)
			{
				objects.Add(go);
				foreach (Component c in go.components) RegisterComponent(c);
			}
			return copy;
		}

		static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map, List<GameObject> made)
		{
			GameObject go = new GameObject(source.name, true) { tag = source.tag, layer = source.layer };
			map[source] = go;
			made.Add(go);
			foreach (Component c in source.components)
			{
				Component copy = (Component)c.Shallow();
				copy.gameObject = go;
				go.components.Add(copy);
				map[c] = copy;
				if (copy is MonoBehaviour mb)
				{
					mb.awoken = false; mb.started = false;
					mb.routines = new List<Routine>();
					mb.invokes = new List<KeyValuePair<string, float>>();
				}
				if (copy is Collider col) col.id = Collider.NextId();
				if (copy is Transform t) { t.children = new List<Transform>(); go.SetTransform(t); }
			}
			foreach (Transform child in source.transform.children)
			{
				GameObject childCopy = CopyTree(child.gameObject, map, made);
				childCopy.transform.SetParentRaw(go.transform);
			}
			return go;
		}

		static void Remap(Component c, Dictionary<Object, Object> map)
		{
			for (Type t = c.GetType(); t != null && t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.FieldType.IsArray && typeof(Object).IsAssignableFrom(f.FieldType.GetElementType()))
					{
						Array arr = (Array)f.GetValue(c);
						if (arr == null) continue;
						Array copy = (Array)arr.Clone();
						for (int i = 0; i < copy.Length; i++)
							if (copy.GetValue(i) is Object o && map.TryGetValue(o, out Object m)) copy.SetValue(m, i);
						f.SetValue(c, copy);
					}
					else if (f.GetValue(c) is Object o && !(c is Transform && f.Name.Contains("parent")) && map.TryGetValue(o, out Object m))
						f.SetValue(c, m);
				}
		}
	}
}
