/*
 * Runs the character select screen. Start shows the background for the current game_mode, and
 * marks the second and third character buttons as on only when their unlock flags are 1. erabu is
 * called by the three buttons, tells them apart by tag and changes game_mode, which GameManager
 * and sayonara use to pick sprites. Unlock flags are read from GameManager's statics, not from
 * PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
public class sentaku : MonoBehaviour {
	public 	Image   CharacterBackground;
	public 	Sprite	tati1;
	public 	Sprite	tati2;
	public 	Sprite	tati3;
	public 	Sprite	Button1OnSprite;
	public 	Sprite	Button1OffSprite;
	public 	Sprite	Button2OnSprite;
	public 	Sprite	Button2OffSprite;
	public 	Sprite	Button3OnSprite;
	public 	Sprite	Button3OffSprite;
	public 	Button	CharacterButton1;
	public 	Button	CharacterButton2;
	public 	Button	CharacterButton3;
	public 	GameObject  SoundObject;
	public 	Text	sub_t;
	// Use this for initialization
	void Start () {
		if (GameManager.game_mode == 0) {
			CharacterBackground.GetComponent<Image>().sprite=tati1;
		} else if (GameManager.game_mode == 1) {
			CharacterBackground.GetComponent<Image>().sprite=tati2;
		} else if (GameManager.game_mode == 2) {
			CharacterBackground.GetComponent<Image>().sprite=tati3;
		}
		CharacterButton1.GetComponent<Image>().sprite=Button1OnSprite;
		CharacterButton2.GetComponent<Image>().sprite=Button2OffSprite;
		CharacterButton3.GetComponent<Image>().sprite=Button3OffSprite;
		// sayonara sets Unlocked1 once money falls to -3000000 or lower, and sets Unlocked2 after
		// a top prize.
		if (GameManager.Unlocked1 == 1) {
			CharacterButton2.GetComponent<Image>().sprite=Button2OnSprite;
		}
		if (GameManager.Unlocked2 == 1) {
			CharacterButton3.GetComponent<Image>().sprite=Button3OnSprite;
		}
		sub_t.text  = "ゆっくりしていってね！";
	}

	// Update is called once per frame
	void Update () {
		if (Application.platform == RuntimePlatform.WindowsPlayer){
			if (Input.GetKey(KeyCode.Escape)) {
				Application.Quit () ;
			}
		}
	}

	public void erabu(){
		if (this.tag == "kyara1") {
			SoundObject.SendMessage ("sound_on");
			CharacterBackground.GetComponent<Image>().sprite=tati1;
			// kyara1 needs no unlock, so mode 0 can always be chosen again.
			GameManager.game_mode = 0;
			sub_t.text = "早く1等当てて借金返したいな！";
		} else if (this.tag == "kyara2") {
			if (GameManager.Unlocked1 == 1) {
				SoundObject.SendMessage ("sound_on");
				CharacterBackground.GetComponent<Image>().sprite=tati2;
				GameManager.game_mode = 1;
				sub_t.text = "借金がふえちゃいましたね";
			} else {
				SoundObject.SendMessage ("sound_iya");
				iTween.ShakePosition (this.gameObject, iTween.Hash ("x", -20));
				sub_t.text = "借金が3000000Gをこえると選べます\n"+"OVER -3000000G! UNLOCK!";
			}
		} else if (this.tag == "kyara3") {
			if (GameManager.Unlocked2 == 1) {
				SoundObject.SendMessage ("sound_on");
				CharacterBackground.GetComponent<Image>().sprite=tati3;
				GameManager.game_mode = 2;
				sub_t.text = "1等ゲットしました！ありがとうございます！";
			} else {
				SoundObject.SendMessage ("sound_iya");
				iTween.ShakePosition (this.gameObject, iTween.Hash ("x", -20));
				sub_t.text = "1等を当てると選べます\n"+"GET No.1! UNLOCK!";
			}
		}
	}
}
