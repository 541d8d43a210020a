// Stand-in for the Unity engine: rendering, sound, animation and GUI components keep their state only;
// nothing is drawn or heard. Art and sound are blank placeholders with a name.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { public Texture2D(string name) { this.name = name; } }
	public class RenderTexture : Texture { }
	public class AudioClip : Object { public AudioClip(string name) { this.name = name; } }
	public class Font : Object { public Font(string name) { this.name = name; } }
	public class Shader : Object { public Shader(string name) { this.name = name; } }

	public class Material : Object
	{
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		/// <summary>
		/// The shader argument is ignored in this stub; Unity builds the material from that shader.
		/// </summary>
		public Material(Shader shader) { }
		public void SetFloat(string propertyName, float value) { floats[propertyName] = value; }
		public float GetFloat(string propertyName) { float v; return floats.TryGetValue(propertyName, out v) ? v : 0f; }
	}

	public static class Graphics
	{
		/// <summary>
		/// Blit copies nothing here; Unity copies the source into the destination, through the
		/// material's shader when one is given.
		/// </summary>
		public static void Blit(Texture source, RenderTexture dest) { }
		public static void Blit(Texture source, RenderTexture dest, Material mat) { }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
		public bool useLightProbes;
	}
	public class ParticleSystemRenderer : Renderer { }
	public class TrailRenderer : Renderer { }

	public class ParticleSystem : Component
	{
		public bool isPlaying;
		public float emissionRate = 10f;
		public bool enableEmission = true;
		public void Play() { isPlaying = true; }
		public void Play(bool withChildren) { Play(); }
		public void Stop() { isPlaying = false; }
		public void Clear() { }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying stays true here until Stop or Pause; in Unity a non-looping source stops
		/// playing once its clip ends.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void Pause() { isPlaying = false; }
	}

	public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }

	public class AnimationState
	{
		public string name;
		public float length;
		public float speed = 1f;
		public float time;
		internal bool playing;
	}

	// Named states with a length; a state plays until its length has passed at its speed.
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		readonly List<string> queue = new List<string>();

		public void AddClip(string clipName, float length) { states[clipName] = new AnimationState { name = clipName, length = length }; }

		public AnimationState this[string clipName] { get { AnimationState s; return states.TryGetValue(clipName, out s) ? s : null; } }

		public bool isPlaying { get { foreach (AnimationState s in states.Values) if (s.playing) return true; return false; } }

		public bool Play(string clipName)
		{
			AnimationState s = this[clipName];
			if (s == null) return false;
			foreach (AnimationState o in states.Values) o.playing = false;
			queue.Clear();
			s.time = 0f;
			s.playing = true;
			return true;
		}

		/// <summary>
		/// The fade length is ignored and the clip starts at once; Unity blends into it over
		/// fadeLength seconds.
		/// </summary>
		public void CrossFade(string clipName, float fadeLength) { Play(clipName); }

		public AnimationState PlayQueued(string clipName, QueueMode mode)
		{
			AnimationState s = this[clipName];
			if (s == null) return null;
			if (mode == QueueMode.PlayNow || !isPlaying) Play(clipName);
			else queue.Add(clipName);
			return s;
		}

		public AnimationState CrossFadeQueued(string clipName, float fadeLength, QueueMode mode) { return PlayQueued(clipName, mode); }

		public bool IsPlaying(string clipName) { AnimationState s = this[clipName]; return s != null && s.playing; }
		public void Stop() { foreach (AnimationState s in states.Values) s.playing = false; queue.Clear(); }
		public void Rewind(string clipName) { AnimationState s = this[clipName]; if (s != null) s.time = 0f; }

		internal void Advance(float dt)
		{
			foreach (AnimationState s in states.Values)
			{
				if (!s.playing) continue;
				s.time += dt * Math.Abs(s.speed);
				if (s.time >= s.length) s.playing = false;
			}
			if (!isPlaying && queue.Count > 0)
			{
				string next = queue[0];
				queue.RemoveAt(0);
				List<string> rest = new List<string>(queue);
				Play(next);
				queue.AddRange(rest);
			}
		}
	}

	// A GUI element's screen rect comes from its transform: position in 0..1 of the screen,
	// size from localScale, plus the pixel inset the scene sets.
	public class GUIElement : Behaviour
	{
		public Rect pixelInset;

		public virtual Rect GetScreenRect()
		{
			Vector3 p = transform.position, s = transform.lossyScale;
			float w = Screen.width, h = Screen.height;
			return new Rect(p.x * w - s.x * w / 2f + pixelInset.x, p.y * h - s.y * h / 2f + pixelInset.y,
				s.x * w + pixelInset.width, s.y * h + pixelInset.height);
		}

		public bool HitTest(Vector3 screenPosition) { return GetScreenRect().Contains(screenPosition); }
	}

	public class GUITexture : GUIElement
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
	}

	public class GUIText : GUIElement
	{
		public string text = "";
		public Color color = new Color(1f, 1f, 1f, 1f);
		public Font font;
		public Vector2 pixelOffset;
		const int fontSize = 16;

		// Without a pixel inset size, the rect is the text's own size, centred on its position.
		public override Rect GetScreenRect()
		{
			Vector3 p = transform.position;
			float x = p.x * Screen.width + pixelOffset.x + pixelInset.x, y = p.y * Screen.height + pixelOffset.y + pixelInset.y;
			if (pixelInset.width > 0f) return new Rect(x, y, pixelInset.width, pixelInset.height);
			string[] lines = (text ?? "").Split('\n');
			int longest = 0;
			foreach (string l in lines) longest = Math.Max(longest, l.Length);
			// Text size is estimated from the character count at a fixed 16-pixel font; Unity
			// measures the font's real glyphs.
			float tw = longest * fontSize * 0.6f, th = lines.Length * fontSize * 1.2f;
			return new Rect(x - tw / 2f, y - th / 2f, tw, th);
		}
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// The field of view is fixed at 60 degrees here; Unity's camera has a settable
		/// fieldOfView, 60 by default.
		/// </summary>
		const float fieldOfView = 60f;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
				{
					Camera c = go.GetComponent<Camera>();
					if (c != null) return c;
				}
				return null;
			}
		}

		float Tan() { return (float)Math.Tan(fieldOfView * Math.PI / 360.0); }

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			float h2 = Screen.height / 2f, t = Tan();
			if (Math.Abs(l.z) < 1e-5f) return new Vector3(Screen.width / 2f, h2, 0f);
			return new Vector3(Screen.width / 2f + l.x / (l.z * t) * h2, h2 + l.y / (l.z * t) * h2, l.z);
		}

		Vector3 ViewDirection(Vector3 screen)
		{
			float h2 = Screen.height / 2f, t = Tan();
			return new Vector3((screen.x - Screen.width / 2f) / h2 * t, (screen.y - h2) / h2 * t, 1f);
		}

		public Vector3 ScreenToWorldPoint(Vector3 screen)
		{
			return transform.position + transform.rotation * (ViewDirection(screen) * screen.z);
		}

		public Ray ScreenPointToRay(Vector3 screen)
		{
			return new Ray(transform.position, transform.rotation * ViewDirection(screen));
		}
	}
}
