// Stand-in for iTween, the third-party tween script. MoveTo adds a behaviour to the target that
// moves it a step each frame; shakes leave the object where it was and print that it shook, as
// there is no renderer.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour {
	Vector3 from;
	Vector3 to;
	float time;
	float elapsed;

	public static Hashtable Hash (params object[] args) {
		Hashtable table = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2) {
			table[args[i]] = args[i + 1];
		}
		return table;
	}

	public static void MoveTo (GameObject target, Vector3 position, float time) {
		iTween tween = target.AddComponent<iTween> ();
		tween.from = target.transform.localPosition;
		tween.to = position;
		tween.time = time;
	}

	public static void ShakeScale (GameObject target, Hashtable args) { Shake (target, "scale", args); }

	public static void ShakePosition (GameObject target, Hashtable args) { Shake (target, "position", args); }

	static void Shake (GameObject target, string what, Hashtable args) {
		List<string> values = new List<string> ();
		foreach (DictionaryEntry entry in args) {
			values.Add (entry.Key + "=" + entry.Value);
		}
		Console.WriteLine ("shake " + what + ": " + target.name + " " + string.Join (" ", values));
	}

	void Update () {
		elapsed += Time.deltaTime;
		float t = Math.Min (elapsed / time, 1f);
		transform.localPosition = new Vector3 (from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t, from.z + (to.z - from.z) * t);
		if (t >= 1f) {
			gameObject.RemoveComponent (this);
		}
	}
}
