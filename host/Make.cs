// Small helpers the scene builders share: objects, GUI elements, colliders, animation clips.
using UnityEngine;

namespace Host
{
	public static class Make
	{
		public static GameObject Obj(string name, Vector3 position = default(Vector3), string tag = null, Transform parent = null)
		{
			GameObject go = new GameObject(name);
			if (tag != null) go.tag = tag;
			if (parent != null) go.transform.parent = parent;
			go.transform.position = position;
			return go;
		}

		public static T Script<T>(string name, string tag = null, Vector3 position = default(Vector3)) where T : Component, new()
		{
			return Obj(name, position, tag).AddComponent<T>();
		}

		// A GUITexture centred at (x, y) in 0..1 of the screen, w by h of the screen's size.
		public static GUITexture Texture(string name, float x, float y, float w, float h, bool enabled = true)
		{
			GameObject go = Obj(name, new Vector3(x, y, 0f));
			go.transform.localScale = new Vector3(w, h, 1f);
			GUITexture t = go.AddComponent<GUITexture>();
			t.texture = new Texture2D(name);
			t.enabled = enabled;
			return t;
		}

		// A GUIText centred at (x, y) in 0..1 of the screen; w and h (pixels) give it a fixed hit rect.
		public static GUIText Text(string name, float x, float y, string text = "", bool enabled = true, float w = 0f, float h = 0f)
		{
			GameObject go = Obj(name, new Vector3(x, y, 0f));
			GUIText t = go.AddComponent<GUIText>();
			t.text = text;
			t.enabled = enabled;
			if (w > 0f) t.pixelInset = new Rect(-w / 2f, -h / 2f, w, h);
			return t;
		}

		// A GUI button of the game's touchFunctions kind.
		public static touchFunctions_GUITEXTURE Button(string name, float x, float y, float w, float h, bool enabled = true)
		{
			return Texture(name, x, y, w, h, enabled).gameObject.AddComponent<touchFunctions_GUITEXTURE>();
		}

		public static touchFunctions_GUITEXT TextButton(string name, float x, float y, string text = "", bool enabled = true, float w = 0f, float h = 0f)
		{
			return Text(name, x, y, text, enabled, w, h).gameObject.AddComponent<touchFunctions_GUITEXT>();
		}

		// The inspector texts of a touchFunctions_GUITEXT, in the game's language order (English .. Korean).
		public static touchFunctions_GUITEXT Say(touchFunctions_GUITEXT t, params string[] texts)
		{
			t.englishText = texts[0]; t.frenchText = texts[1]; t.germanText = texts[2]; t.spanishText = texts[3]; t.italianText = texts[4];
			t.portugueseText = texts[5]; t.russianText = texts[6]; t.chineseText = texts[7]; t.japaneseText = texts[8]; t.koreanText = texts[9];
			return t;
		}

		public static Animation Anim(GameObject go, params object[] clipsAndLengths)
		{
			Animation a = go.GetComponent<Animation>() ?? go.AddComponent<Animation>();
			for (int i = 0; i + 1 < clipsAndLengths.Length; i += 2)
				a.AddClip((string)clipsAndLengths[i], System.Convert.ToSingle(clipsAndLengths[i + 1]));
			return a;
		}

		public static BoxCollider Box(GameObject go, Vector3 size, bool trigger = false)
		{
			BoxCollider b = go.AddComponent<BoxCollider>();
			b.size = size;
			b.isTrigger = trigger;
			return b;
		}

		public static AudioSource Audio(GameObject go) { return go.GetComponent<AudioSource>() ?? go.AddComponent<AudioSource>(); }

		public static ParticleSystem Particles(string name, Transform parent = null)
		{
			return Obj(name, default(Vector3), null, parent).AddComponent<ParticleSystem>();
		}

		public static AudioClip Clip(string name) { return new AudioClip(name); }
		public static Texture2D Tex(string name) { return new Texture2D(name); }

		public static AudioClip[] Clips(string name, int count)
		{
			AudioClip[] clips = new AudioClip[count];
			for (int i = 0; i < count; i++) clips[i] = new AudioClip(name + i);
			return clips;
		}

		public static Texture2D[] Texs(string name, int count)
		{
			Texture2D[] t = new Texture2D[count];
			for (int i = 0; i < count; i++) t[i] = new Texture2D(name + i);
			return t;
		}

		// The fade that most scenes hold: a full-screen GUITexture with the two fade clips.
		public static CONTROL_fadeToBlack Fade()
		{
			GUITexture t = Texture("fadeToBlack", 0.5f, 0.5f, 1f, 1f, false);
			CONTROL_fadeToBlack f = t.gameObject.AddComponent<CONTROL_fadeToBlack>();
			f.fadeGuiTexture = t;
			f.fadeAnim = Anim(t.gameObject, "fadeToBlack_toWhite", 1f, "fadeToBlack_toBlack", 1f);
			return f;
		}

		public static Camera MainCamera(Vector3 position)
		{
			GameObject go = Obj("Main Camera", position, "MainCamera");
			return go.AddComponent<Camera>();
		}
	}
}
