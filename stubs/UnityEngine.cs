// Stand-in for the Unity engine: only the members that src/ calls, plus the little that the
// example host needs to drive them. There is no renderer, sound device or browser here, so sounds
// and opened URLs are printed; sprites and clips are named blank placeholders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString () { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class GameObject {
		public string name;
		public string tag = "Untagged";
		public readonly Transform transform;
		readonly List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component { return components.OfType<T> ().FirstOrDefault (); }

		public T[] GetComponents<T> () where T : Component { return components.OfType<T> ().ToArray (); }

		internal void RemoveComponent (Component component) { components.Remove (component); }

		/// <summary>Calls the method of that name, public or not, on each behaviour of this object.</summary>
		public void SendMessage (string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			bool received = false;
			foreach (MonoBehaviour behaviour in GetComponents<MonoBehaviour> ()) {
				MethodInfo method = behaviour.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
				if (method != null) {
					method.Invoke (behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
					received = true;
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver) {
				Console.WriteLine ("SendMessage " + methodName + " has no receiver!");
			}
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
	}

	public class Transform : Component {
		public Vector3 localPosition;
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour { }

	public class Sprite {
		public readonly string name;
		public Sprite (string name) { this.name = name; }
	}

	public class AudioClip {
		public readonly string name;
		public AudioClip (string name) { this.name = name; }
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public void PlayOneShot (AudioClip clip) { Console.WriteLine ("sound: " + clip.name); }
	}

	/// <summary>Ints by key, kept in a small text file in the working directory.</summary>
	public static class PlayerPrefs {
		const string FileName = "PlayerPrefs.txt";

		static Dictionary<string, int> Read () {
			Dictionary<string, int> prefs = new Dictionary<string, int> ();
			if (File.Exists (FileName)) {
				foreach (string line in File.ReadAllLines (FileName)) {
					string[] pair = line.Split ('=');
					prefs[pair[0]] = int.Parse (pair[1]);
				}
			}
			return prefs;
		}

		public static int GetInt (string key) {
			int value;
			return Read ().TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value) {
			Dictionary<string, int> prefs = Read ();
			prefs[key] = value;
			File.WriteAllLines (FileName, prefs.Select (pair => pair.Key + "=" + pair.Value));
		}
	}

	public enum RuntimePlatform { LinuxPlayer, WindowsPlayer, Android, IPhonePlayer }

	/// <summary>The host sets platform, and acts on levelToLoad and quitRequested after the current tap or frame.</summary>
	public static class Application {
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static string levelToLoad;
		public static bool quitRequested;

		public static void Quit () { quitRequested = true; }
		public static void LoadLevel (string name) { levelToLoad = name; }
		public static void OpenURL (string url) { Console.WriteLine ("open URL: " + url); }
	}

	public enum KeyCode { None = 0, Escape = 27 }

	public static class Input {
		/// <summary>The key the host holds down for the current frame.</summary>
		public static KeyCode heldKey;
		public static bool GetKey (KeyCode key) { return key == heldKey; }
	}

	public static class Time {
		public static float deltaTime;
	}

	public static class Screen {
		public static int width { get { return 750; } }
		public static int height { get { return 1334; } }
	}

	public static class Random {
		static System.Random generator = new System.Random ();
		public static void InitState (int seed) { generator = new System.Random (seed); }
		/// <summary>min &lt;= n &lt; max.</summary>
		public static int Range (int min, int max) { return generator.Next (min, max); }
	}

	public class WWW {
		public static string EscapeURL (string s) { return WebUtility.UrlEncode (s); }
	}
}
