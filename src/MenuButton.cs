using UnityEngine;

public class MenuButton : MonoBehaviour {
	public GameObject SoundManager;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void uragamen() {
		// Sound is requested before the scene load.
		SoundManager.SendMessage("sound_on");
		// Only tags "goset" and "gostory" load a scene; any other tag just plays the sound.
		if (tag == "goset") {
			Application.LoadLevel("Setting");	
		}else if (tag == "gostory") {
			Application.LoadLevel("story");
		}
	}
}
