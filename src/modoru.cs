using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Button handler that returns to the title scene.
/// </summary>
public class modoru : MonoBehaviour {
	public 	GameObject  SoundObject;
	public 	Text	sub_t;
	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// The message is set before the synchronous load so the text is already in place while the
	/// title scene loads.
	/// </summary>
	public void omotegamen(){
		SoundObject.SendMessage ("sound_on");
		sub_t.text  = "ちょっとまってね！"+ "\n" + "NOW LOADING";
		Application.LoadLevel("title");
	}
}
