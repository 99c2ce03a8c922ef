// Stand-in for Unity's Application, Time, Input, PlayerPrefs and the plain holders the game's
// scripts set (Animator, audio, sprites, materials). PlayerPrefs keeps its ints in a file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static void LoadLevel (int index) { Engine.RequestLoad (index); }
		public static void LoadLevel (string name) { Engine.RequestLoad (Engine.SceneIndex (name)); }
		/// <summary>
		/// Only logs the address, where Unity opens it in the browser.
		/// </summary>
		public static void OpenURL (string url) { Engine.Log ("OpenURL " + url); }
		/// <summary>
		/// Only logs, where Unity closes the running player.
		/// </summary>
		public static void Quit () { Engine.Log ("Quit"); }
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public enum TouchPhase { Began, Ended }

	public enum KeyCode { LeftAlt }

	public struct Touch
	{
		public TouchPhase phase { get; set; }
		public Vector2 position { get; set; }
	}

	public static class Input
	{
		internal static Touch[] next = new Touch[0];
		internal static readonly HashSet<KeyCode> downs = new HashSet<KeyCode> (), ups = new HashSet<KeyCode> ();

		public static Touch[] touches { get { return next; } }
		public static int touchCount { get { return next.Length; } }
		public static bool GetKeyDown (KeyCode key) { return downs.Contains (key); }
		public static bool GetKeyUp (KeyCode key) { return ups.Contains (key); }

		/// <summary>Host entry: the touches of the next frame.</summary>
		public static void SetTouch (TouchPhase phase, float x, float y) { next = new[] { new Touch { phase = phase, position = new Vector2 (x, y) } }; }
		/// <summary>Host entry: a key pressed or released in the next frame.</summary>
		public static void SetKey (KeyCode key, bool down) { (down ? downs : ups).Add (key); }

		internal static void EndFrame () { next = new Touch[0]; downs.Clear (); ups.Clear (); }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> values;
		static string path = Path.Combine (AppContext.BaseDirectory, "playerprefs.txt");

		/// <summary>Host entry: the file that keeps the saved ints.</summary>
		public static string File
		{
			get { return path; }
			set { path = value; values = null; }
		}

		static Dictionary<string, int> Values ()
		{
			if (values == null)
			{
				values = new Dictionary<string, int> ();
				if (System.IO.File.Exists (path))
					foreach (string line in System.IO.File.ReadAllLines (path))
					{
						int eq = line.LastIndexOf ('=');
						if (eq > 0) values[line.Substring (0, eq)] = int.Parse (line.Substring (eq + 1));
					}
			}
			return values;
		}

		public static int GetInt (string key, int defaultValue = 0)
		{
			return Values ().TryGetValue (key, out int v) ? v : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			Values ()[key] = value;
			// Rewrites the whole file as key=value lines on every call, where Unity keeps changes
			// in memory until PlayerPrefs.Save or quit.
			System.IO.File.WriteAllLines (path, values.Select (kv => kv.Key + "=" + kv.Value));
		}
	}

	public class Animator : Behaviour
	{
		public string last;
		/// <summary>
		/// Only records the last trigger or integer as text, where Unity's Animator feeds them to
		/// its state machine.
		/// </summary>
		public void SetTrigger (string name) { last = name; }
		public void SetInteger (string name, int value) { last = name + "=" + value; }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1f;
		public bool isPlaying;
		public void Play () { isPlaying = clip != null; }
		public void Stop () { isPlaying = false; }
	}

	public class AudioListener : Behaviour { }

	public class Sprite : Object { }

	public class Texture2D : Object { }

	public class Material
	{
		public Texture2D mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material ();
		internal override void AfterClone () { material = new Material { mainTexture = material.mainTexture }; }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}
}
