// Stand-in for the Unity engine: objects, game objects, components and transforms.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum HideFlags { HideAndDontSave = 13 }

	public class Object
	{
		internal bool destroyed;
		public string name = "";
		public HideFlags hideFlags;

		// Unity's "fake null": a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed;
			bool bNull = ReferenceEquals(b, null) || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

		public static void DestroyImmediate(Object obj)
		{
			if (ReferenceEquals(obj, null)) return;
			GameObject go = obj as GameObject;
			if (go != null) Engine.Unregister(go);
			// Only the object itself is flagged here: its components still compare unequal to null
			// and no OnDisable or OnDestroy is sent, whereas Unity destroys the components with
			// the game object and sends those messages.
			obj.destroyed = true;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be cloned here; Unity also accepts a component and returns the
			// copy's matching component.
			GameObject copy = Engine.Clone((GameObject)original);
			copy.transform.parent = null;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		internal Object Shallow() { return (Object)MemberwiseClone(); }
		public override string ToString() { return name; }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool isPrefab;
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			Engine.Register(this);
			transform = AddComponent<Transform>();
		}

		internal GameObject(string name, bool bare) { this.name = name; }
		internal void SetTransform(Transform t) { transform = t; }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			Attach(c);
			return c;
		}

		internal void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			if (c is Transform t) transform = t;
			if (!isPrefab) Engine.RegisterComponent(c);
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components) if (c is T found) return found;
			return null;
		}

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public void SendMessage(string methodName) { SendMessage(methodName, null); }
		public void SendMessage(string methodName, object value)
		{
			// A message nobody handles passes silently here; Unity's default RequireReceiver
			// option logs an error.
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour mb) Engine.Call(mb, methodName, value, value != null);
		}

		public void BroadcastMessage(string methodName)
		{
			SendMessage(methodName);
			foreach (Transform child in transform.children.ToArray()) child.gameObject.BroadcastMessage(methodName);
		}

		public static GameObject FindWithTag(string tag)
		{
			foreach (GameObject go in Engine.objects) if (go.tag == tag) return go;
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.objects.FindAll(go => go.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public void SendMessage(string methodName) { gameObject.SendMessage(methodName, null); }
		public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				bool was = isEnabled;
				isEnabled = value;
				// Only disabling sends a message; Unity also sends OnEnable on enabling, and that
				// message is never sent in this stub.
				if (was && !value && this is MonoBehaviour mb && mb.awoken) Engine.Call(mb, "OnDisable", null, false);
			}
		}
	}

	public class Transform : Component
	{
		Vector3 localPos;
		Quaternion localRot = Quaternion.identity;
		Vector3 localScl = Vector3.one;
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
		public Quaternion localRotation { get { return localRot; } set { localRot = value; } }
		public Vector3 localScale { get { return localScl; } set { localScl = value; } }

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRot : parentTransform.rotation * localRot; }
			set { localRot = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 lossyScale { get { return parentTransform == null ? localScl : Vector3.Scale(parentTransform.lossyScale, localScl); } }

		public Vector3 position
		{
			get { return parentTransform == null ? localPos : parentTransform.TransformPoint(localPos); }
			set { localPos = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
		}

		public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 s = lossyScale;
			Vector3 q = Quaternion.Inverse(rotation) * (p - position);
			return new Vector3(s.x == 0f ? 0f : q.x / s.x, s.y == 0f ? 0f : q.y / s.y, s.z == 0f ? 0f : q.z / s.z);
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position; Quaternion r = rotation; Vector3 s = lossyScale;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = p; rotation = r;
				Vector3 ps = value == null ? Vector3.one : value.lossyScale;
				localScl = new Vector3(ps.x == 0f ? s.x : s.x / ps.x, ps.y == 0f ? s.y : s.y / ps.y, ps.z == 0f ? s.z : s.z / ps.z);
			}
		}

		internal void SetParentRaw(Transform p) { parentTransform = p; p.children.Add(this); }
		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
		public void Translate(float x, float y, float z) { position = position + rotation * new Vector3(x, y, z); }
		public void Rotate(float x, float y, float z) { localRot = localRot * Quaternion.Euler(x, y, z); }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal List<Engine.Routine> routines = new List<Engine.Routine>();
		internal List<KeyValuePair<string, float>> invokes = new List<KeyValuePair<string, float>>();

		public Coroutine StartCoroutine(System.Collections.IEnumerator routine) { return Engine.StartRoutine(this, routine, null); }
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo m = Engine.FindMethod(GetType(), methodName, value != null);
			if (m == null) { Debug.Log("Coroutine '" + methodName + "' couldn't be started"); return null; }
			object e = m.Invoke(this, m.GetParameters().Length == 1 ? new[] { value } : null);
			return Engine.StartRoutine(this, (System.Collections.IEnumerator)e, methodName);
		}

		public void StopCoroutine(string methodName)
		{
			foreach (Engine.Routine r in routines) if (r.name == methodName) r.done = true;
			routines.RemoveAll(r => r.done);
		}

		public void Invoke(string methodName, float time) { invokes.Add(new KeyValuePair<string, float>(methodName, Time.time + time)); }
	}

	public class ExecuteInEditMode : Attribute { }
}
