// Does Unity's part for the game: builds each scene's objects in code, as Unity would load them
// from the scene file, wires the scripts' public fields, runs the frames and delivers the taps.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds one scene at a time: objects lists its objects in build order, and taps maps a button's
/// object name to what a tap on it runs. Frame, Click, Wait and Key all end in Act, which may
/// rebuild both before returning.
/// </summary>
public class Host {
	public string scene;
	public bool quit;
	public readonly List<GameObject> objects = new List<GameObject> ();
	readonly Dictionary<string, Action> taps = new Dictionary<string, Action> ();

	/// <summary>
	/// Returns the first object with that name, or null if the scene has none.
	/// </summary>
	public GameObject Find (string name) { return objects.Find (o => o.name == name); }

	GameObject Add (string name, string tag = "Untagged") {
		GameObject o = new GameObject (name);
		o.tag = tag;
		objects.Add (o);
		return o;
	}

	T Add<T> (string name) where T : Component, new() { return Add (name).AddComponent<T> (); }

	/// <summary>
	/// The action is picked from the new T and filed under the object's name, so a later button
	/// with the same name would replace it.
	/// </summary>
	GameObject Button<T> (string name, string tag, Func<T, Action> tap) where T : MonoBehaviour, new() {
		GameObject o = Add (name, tag);
		o.AddComponent<Button> ();
		taps[name] = tap (o.AddComponent<T> ());
		return o;
	}

	/// <summary>
	/// Fills audioClip1 to audioClip7 in order, so audioClip1 gets "on" and audioClip6 gets "tap".
	/// </summary>
	void SoundManager () {
		GameObject o = Add ("SoundManager");
		o.AddComponent<AudioSource> ();
		songmg songs = o.AddComponent<songmg> ();
		string[] clips = { "on", "kuso", "atari2", "atari3", "end", "tap", "iya" };
		for (int i = 0; i < clips.Length; i++) {
			typeof(songmg).GetField ("audioClip" + (i + 1)).SetValue (songs, new AudioClip (clips[i]));
		}
	}

	/// <summary>
	/// A name that matches no case leaves the scene empty. Wire runs only after this, so every
	/// object exists before any field is looked up.
	/// </summary>
	void Build (string name) {
		switch (name) {
		case "title":
			SoundManager ();
			string[] tags = { "one", "two", "three", "four", "five", "six", "seven", "eight", "nine", "ten" };
			for (int i = 0; i < tags.Length; i++) {
				Button<sayonara> ("Ticket" + (i + 1), tags[i], b => b.owari);
			}
			Add<GameManager> ("GameManager");
			Add<Image> ("kyara");
			Add<Text> ("MessageText");
			Add<Text> ("money_t");
			Add<Text> ("TapCountText");
			Button<tweet> ("WinButton", "Untagged", b => b.ShareLottery);
			Button<ConfirmPanel> ("kakunin", "Untagged", b => b.ResetAfterConfirm);
			Button<MenuButton> ("GoButton", "goset", b => b.uragamen);
			Button<MenuButton> ("StopButton", "gostory", b => b.uragamen);
			break;
		case "Setting":
			SoundManager ();
			Add<Image> ("CharacterBackground");
			for (int i = 1; i <= 3; i++) {
				Button<sentaku> ("CharacterButton" + i, "kyara" + i, b => b.erabu).AddComponent<Image> ();
			}
			Add<Text> ("sub_t");
			Add<ResultHistory> ("ResultHistory");
			for (int i = 1; i <= 9; i++) {
				Add<Text> ("rireki" + i + "_t");
			}
			Button<modoru> ("BackButton", "Untagged", b => b.omotegamen);
			break;
		case "story":
			Add<story> ("story");
			Add<Text> ("story_t");
			Add<Text> ("page_t");
			Button<okuri> ("CenterButton", "modoru", b => b.ChangePage);
			Button<okuri> ("LeftButton", "back", b => b.ChangePage);
			Button<okuri> ("RightButton", "next", b => b.ChangePage);
			break;
		}
	}

	/// <summary>The object that a field of this name points to in the scenes.</summary>
	static string SceneName (string field) {
		if (field.StartsWith ("TicketButton")) return field.Replace ("TicketButton", "Ticket");
		if (field == "SoundObject") return "SoundManager";
		if (field == "TweetButton") return "WinButton";
		return field;
	}

	/// <summary>Each public field of the game's scripts gets the object of its name, or a placeholder sprite named after it.</summary>
	void Wire () {
		// Only behaviours whose type is in GameManager's assembly are filled; behaviours from
		// other assemblies keep their fields.
		foreach (MonoBehaviour b in objects.SelectMany (o => o.GetComponents<MonoBehaviour> ())) {
			if (b.GetType ().Assembly != typeof(GameManager).Assembly) continue;
			foreach (FieldInfo field in b.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public)) {
				GameObject o = Find (SceneName (field.Name));
				// This test comes first, so a Sprite field always gets a new placeholder, even
				// when no object has its name.
				if (field.FieldType == typeof(Sprite)) {
					field.SetValue (b, new Sprite (field.Name));
				} else if (o != null && field.FieldType == typeof(GameObject)) {
					field.SetValue (b, o);
				} else if (o != null) {
					// Any other field type takes the object's first component of that type, or
					// null if there is none. A field whose name matches no object keeps its value.
					field.SetValue (b, o.GetComponents<Component> ().FirstOrDefault (field.FieldType.IsInstanceOfType));
				}
			}
		}
	}

	public void Load (string name) {
		Console.WriteLine ("-- load scene " + name + " --");
		// The request that led here is cleared before building, so the Frame at the end reloads
		// only if a script asks again.
		Application.levelToLoad = null;
		scene = name;
		objects.Clear ();
		taps.Clear ();
		Build (name);
		Wire ();
		// Start is sent only after every object is wired, looping over a copy of the list. One
		// Frame then follows.
		foreach (GameObject o in objects.ToArray ()) {
			o.SendMessage ("Start", SendMessageOptions.DontRequireReceiver);
		}
		Frame ();
	}

	public void Frame () {
		Time.deltaTime = 1f / 30;
		foreach (GameObject o in objects.ToArray ()) {
			o.SendMessage ("Update", SendMessageOptions.DontRequireReceiver);
		}
		Act ();
	}

	/// <summary>Carries out a quit or a scene load that the last tap or frame asked for.</summary>
	void Act () {
		// If both are asked for, quitting wins. A load first prints the scene being left, then
		// runs Load inside this call, nested in the Frame that asked for it.
		if (Application.quitRequested) {
			quit = true;
			Console.WriteLine ("-- quit --");
		} else if (Application.levelToLoad != null) {
			Print ();
			Load (Application.levelToLoad);
		}
	}

	/// <summary>
	/// Within half the screen of the centre: |x| ≤ 375 and |y| ≤ 667, the integer halves of 750 and
	/// 1334.
	/// </summary>
	public static bool OnScreen (GameObject o) {
		Vector3 p = o.transform.localPosition;
		return Math.Abs (p.x) <= Screen.width / 2 && Math.Abs (p.y) <= Screen.height / 2;
	}

	public void Click (string name) {
		// The taps check comes first, so Find is reached only for registered names and cannot
		// return null here.
		if (!taps.ContainsKey (name) || !OnScreen (Find (name))) {
			Console.WriteLine (name + " is not on screen");
			return;
		}
		taps[name] ();
		Frame ();
	}

	public void Wait (float seconds) {
		// Runs round(seconds × 30) frames, e.g. 2.5 s gives 75 frames, and stops early once quit
		// is set.
		for (int i = 0; i < Math.Round (seconds * 30) && !quit; i++) {
			Frame ();
		}
	}

	public void Key (KeyCode key) {
		Input.heldKey = key;
		Frame ();
		Input.heldKey = KeyCode.None;
	}

	public void Print () {
		Console.WriteLine ("[" + scene + "]");
		foreach (GameObject o in objects) {
			Text text = o.GetComponent<Text> ();
			Image image = o.GetComponent<Image> ();
			// Null text prints as empty, continuation lines get a four-space indent, and an Image
			// with no sprite prints "-".
			if (text != null) Console.WriteLine (o.name + ": " + (text.text ?? "").Replace ("\n", "\n    "));
			if (image != null) Console.WriteLine (o.name + ": " + (image.sprite == null ? "-" : image.sprite.name));
		}
		Console.WriteLine ("buttons: " + string.Join (" ", objects.Where (o => taps.ContainsKey (o.name) && OnScreen (o)).Select (o => o.name)));
	}

	public static void Main (string[] args) {
		// Options come in name/value pairs, and a trailing name with no value is ignored. An
		// unknown platform or a non-integer seed throws.
		for (int i = 0; i + 1 < args.Length; i += 2) {
			if (args[i] == "--platform") Application.platform = Enum.Parse<RuntimePlatform> (args[i + 1]);
			if (args[i] == "--seed") UnityEngine.Random.InitState (int.Parse (args[i + 1]));
		}
		Host host = new Host ();
		host.Load ("title");
		host.Print ();
		string line;
		// Reads commands until a quit or end of input. A rejected command prints the usage and
		// skips the screen print.
		while (!host.quit && (line = Console.ReadLine ()) != null) {
			string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			float seconds;
			KeyCode key;
			if (words.Length == 0) {
				continue;
			} else if (words.Length == 2 && words[0] == "click") {
				host.Click (words[1]);
			} else if (words.Length == 2 && words[0] == "wait" && float.TryParse (words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) {
				host.Wait (seconds);
			} else if (words.Length == 2 && words[0] == "key" && Enum.TryParse (words[1], out key)) {
				host.Key (key);
			} else {
				Console.WriteLine ("commands: click NAME, wait SECONDS, key Escape");
				continue;
			}
			if (!host.quit) host.Print ();
		}
	}
}
