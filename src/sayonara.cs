/*
 * Handles a tap on one of the ten tickets and draws its prize. owari is wired to each ticket
 * button and tells them apart by tag. It refuses taps while wait_f or idou_f is set; otherwise it
 * starts that ticket's GameManager cooldown, flies the ticket off and calls tyusen. tyusen charges
 * 300 from the shared money, draws a number, then picks the prize tier, character sprite and
 * sound, and saves the totals to PlayerPrefs. Every prize except the 300 G one also shows
 * WinButton and kakunin and sets wait_f, which blocks further taps and keeps Go and Stop hidden.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using System;
public class sayonara : MonoBehaviour {
	public 	Button	Ticket1;
	public 	Button	Ticket2;
	public 	Button	Ticket3;
	public 	Button	Ticket4;
	public 	Button	Ticket5;
	public 	Button	Ticket6;
	public 	Button	Ticket7;
	public 	Button	Ticket8;
	public 	Button	Ticket9;
	public 	Button	Ticket10;
	public 	Text	MessageText;
	public 	Text	money_t;
	public 	Text	TapCountText;
	public 	Button	WinButton;
	public 	Button	kakunin;
	public 	Image	kyara;
	public 	Sprite	naki;
	public 	Sprite	SmilingSprite;
	public 	Sprite	ikari;
	public 	Sprite	normal;
	public 	Sprite	dere;
	public 	Sprite	naki2;
	public 	Sprite	SmilingSprite2;
	public 	Sprite	ikari2;
	public 	Sprite	normal2;
	public 	Sprite	dere2;
	public 	Sprite	naki3;
	public 	Sprite	SmilingSprite3;
	public 	Sprite	ikari3;
	public 	Sprite	normal3;
	public 	Sprite	dere3;
	private 	Hashtable table = new Hashtable ();
	/// <summary>
	/// Cooldown in seconds given to a tapped ticket; GameManager.Update counts it down, and only
	/// then can the ticket be tapped again.
	/// </summary>
	private 	float	life_lv;
	/// <summary>
	/// Screen.height plus 400, used as the fly-off target height; e.g. a 1920-high screen gives
	/// 2320. It is set once in Start, so a later change in screen size is not picked up.
	/// </summary>
	private 	float	tate_lv;
	private 	int 	get_money;
	private 	int 	use_money;
	private 	int 	atari;
	/// <summary>
	/// Set to 1 by ShowConfirmButton. While it is 1, owari rejects taps and GameManager hides Go
	/// and Stop; GameManager.Start resets it to 0.
	/// </summary>
	public 	static int 	wait_f;
	/// <summary>
	/// Checked together with wait_f by owari; any nonzero value rejects taps.
	/// </summary>
	public 	static int 	idou_f;
	/// <summary>
	/// Records the tier of the last draw: 9 for the top prize, down to 1 for 300 G, and 0 for no
	/// prize.
	/// </summary>
	public 	static int 	hit_f;
	public 	GameObject	SoundObject;

	// Use this for initialization
	void Start () {
		life_lv = 4;
		tate_lv = Screen.height + 400;
	}

	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Runs once per accepted tap. It costs 300, then Range(0, 10000001) gives an integer from 0 to
	/// 10000000, since the int overload excludes the upper bound. The tier ranges do not overlap,
	/// so the order of checks does not change the result; e.g. 150 falls only in 100 to 199 and
	/// pays 100000. The tiers cover 1, 2, 100, 5, 101, 1001, 10001, 100001 and 1000001 numbers in
	/// the order checked.
	/// </summary>
	void tyusen(){
		GameManager.user_money	-= 300;
		GameManager.user_kaisuu++;
		money_t.text = string.Empty + GameManager.user_money + "　G" ;
		TapCountText.text = string.Empty + GameManager.user_kaisuu + "　TAP" ;
		atari = UnityEngine.Random.Range(0, 10000001);
		// The top prize also sets Unlocked2, which lets sentaku offer the third character.
		if (atari == 7777777) {
			SoundObject.SendMessage ("sound_end");
			get_money	= 400000000;
			MessageText.text = "No1.HIT!" +"\n"+"「1等」が\n当たりました！"+"\nGET "+"400000000G!";
			dereta ();
			ShowWinButton ();
			ShowConfirmButton ();
			hit_f	= 9;
			ShowWinButton ();
			ShowConfirmButton ();
			GameManager.atari1++;
			PlayerPrefs.SetInt ("ATARI1", GameManager.atari1);
			GameManager.Unlocked2 = 1;
			PlayerPrefs.SetInt ("KAIHOU2", GameManager.Unlocked2);
		} else if (atari == 1 || atari == 2) {
			SoundObject.SendMessage ("sound_atari2");
			get_money	= 100000000;
			MessageText.text = "No1  ZENGO.HIT!"+"\n"+"「1等前後賞」が\n当たりました！"+"\nGET "+"100000000G!";
			oko ();
			ShowWinButton ();
			ShowConfirmButton ();
			hit_f	= 8;
			ShowWinButton ();
			ShowConfirmButton ();
			GameManager.atari8++;
			PlayerPrefs.SetInt ("ATARI8", GameManager.atari8);
		} else if (atari >= 100 && atari <= 199) {
			SoundObject.SendMessage ("sound_atari2");
			get_money	= 100000;
			MessageText.text = "No1  KUMITIGAI.HIT!"+"\n"+"「1等組違い」が\n当たりました！"+"\nGET "+"100000G!";
			oko ();
			ShowWinButton ();
			ShowConfirmButton ();
			hit_f	= 7;
			ShowWinButton ();
			ShowConfirmButton ();
			GameManager.atari9++;
			PlayerPrefs.SetInt ("ATARI9", GameManager.atari9);
		} else if (atari >= 10 && atari <= 14) {
			SoundObject.SendMessage ("sound_atari3");
			get_money	= 10000000;
			MessageText.text = "No2.HIT!"+"\n"+"「2等」が\n当たりました！"+"\nGET "+"10000000G!";
			warota ();
			ShowWinButton ();
			ShowConfirmButton ();
			hit_f	= 6;
			ShowWinButton ();
			ShowConfirmButton ();
			GameManager.atari2++;
			PlayerPrefs.SetInt ("ATARI2", GameManager.atari2);
		} else if (atari >= 300 && atari <= 400) {
			SoundObject.SendMessage ("sound_atari3");
			get_money	= 1000000;
			MessageText.text = "No3.HIT!"+"\n"+"「3等」が\n当たりました！"+"\nGET "+"1000000G!";
			warota ();
			ShowWinButton ();
			ShowConfirmButton ();
			hit_f	= 5;
			ShowWinButton ();
			ShowConfirmButton ();
			GameManager.atari3++;
			PlayerPrefs.SetInt ("ATARI3", GameManager.atari3);
		} else if (atari >= 3000 && atari <= 4000) {
			SoundObject.SendMessage ("sound_kuso");
			get_money	= 100000;
			MessageText.text = "No4.HIT!"+"\n"+"「4等」が\n当たりました！"+"\nGET "+"100000G!";
			hutuu ();
			ShowWinButton ();
			ShowConfirmButton ();
			hit_f	= 4;
			ShowWinButton ();
			ShowConfirmButton ();
			GameManager.atari4++;
			PlayerPrefs.SetInt ("ATARI4", GameManager.atari4);
		} else if (atari >= 10000 && atari <= 20000) {
			SoundObject.SendMessage ("sound_kuso");
			get_money	= 10000;
			MessageText.text = "No5.HIT!"+"\n"+"「5等」が\n当たりました！"+"\nGET "+"10000G!";
			hutuu ();
			hit_f	= 3;
			ShowWinButton ();
			ShowConfirmButton ();
			GameManager.atari5++;
			PlayerPrefs.SetInt ("ATARI5", GameManager.atari5);
		} else if (atari >= 100000 && atari <= 200000) {
			SoundObject.SendMessage ("sound_kuso");
			get_money	= 2000;
			MessageText.text = "No6.HIT!"+"\n"+"「6等」が\n当たりました！"+"\nGET "+"2000G!";
			hutuu ();
			hit_f	= 2;
			ShowWinButton ();
			ShowConfirmButton ();
			GameManager.atari6++;
			PlayerPrefs.SetInt ("ATARI6", GameManager.atari6);
		} else if (atari >= 1000000 && atari <= 2000000) {
			SoundObject.SendMessage ("sound_kuso");
			get_money	= 300;
			MessageText.text = "No7.HIT!"+"\n"+"「7等」が\n当たりました"+"\nGET "+"300G!";
			hutuu ();
			hit_f	= 1;
			GameManager.atari7++;
			PlayerPrefs.SetInt ("ATARI7", GameManager.atari7);
		} else {
			get_money	= 0;
			MessageText.text = string.Empty;
			naita ();
			hit_f	= 0;
		}
		// The net change per tap is get_money minus 300; MONEY and KAISUU are written after every
		// draw, win or not.
		GameManager.user_money += get_money;
		money_t.text = string.Empty + GameManager.user_money + "　G" ;
		PlayerPrefs.SetInt ("MONEY", GameManager.user_money);
		PlayerPrefs.SetInt ("KAISUU", GameManager.user_kaisuu);

		// Unlocked1 becomes 1 once money is -3000000 or lower, e.g. after 10000 losing taps from
		// 0; nothing in this method sets it back to 0.
		if (GameManager.user_money <= -3000000) {
			GameManager.Unlocked1 = 1;
			PlayerPrefs.SetInt ("KAIHOU1", GameManager.Unlocked1);
		}

	}
	/// <summary>
	/// Moves WinButton into view at (-293, 440); GameManager.Start parks it off-screen again when
	/// the scene loads.
	/// </summary>
	public void ShowWinButton(){
		WinButton.transform.localPosition = new Vector3 (-293f, 440f, 0f);
	}

	/// <summary>
	/// Shows kakunin and sets wait_f, and wait_f is what blocks taps; repeated calls leave the same
	/// state.
	/// </summary>
	public void ShowConfirmButton(){
		kakunin.transform.localPosition = new Vector3 (0f, 152f, 0f);
		wait_f = 1;
	}

	/// <summary>
	/// oko, naita, warota, dereta and hutuu each pick one of three sprites by
	/// GameManager.game_mode; for a mode outside 0 to 2 the sprite is left unchanged.
	/// </summary>
	void oko(){
		if (GameManager.game_mode == 0) {
			kyara.GetComponent<Image>().sprite=ikari;
		} else if (GameManager.game_mode == 1) {
			kyara.GetComponent<Image>().sprite=ikari2;
		} else if (GameManager.game_mode == 2) {
			kyara.GetComponent<Image>().sprite=ikari3;
		}
	}

	void naita(){
		if (GameManager.game_mode == 0) {
			kyara.GetComponent<Image>().sprite=naki;
		} else if (GameManager.game_mode == 1) {
			kyara.GetComponent<Image>().sprite=naki2;
		} else if (GameManager.game_mode == 2) {
			kyara.GetComponent<Image>().sprite=naki3;
		}
	}

	void warota(){
		if (GameManager.game_mode == 0) {
			kyara.GetComponent<Image>().sprite=SmilingSprite;
		} else if (GameManager.game_mode == 1) {
			kyara.GetComponent<Image>().sprite=SmilingSprite2;
		} else if (GameManager.game_mode == 2) {
			kyara.GetComponent<Image>().sprite=SmilingSprite3;
		}
	}

	void dereta(){
		if (GameManager.game_mode == 0) {
			kyara.GetComponent<Image>().sprite=dere;
		} else if (GameManager.game_mode == 1) {
			kyara.GetComponent<Image>().sprite=dere2;
		} else if (GameManager.game_mode == 2) {
			kyara.GetComponent<Image>().sprite=dere3;
		}
	}
	void hutuu(){
		if (GameManager.game_mode == 0) {
			kyara.GetComponent<Image>().sprite=normal;
		} else if (GameManager.game_mode == 1) {
			kyara.GetComponent<Image>().sprite=normal2;
		} else if (GameManager.game_mode == 2) {
			kyara.GetComponent<Image>().sprite=normal3;
		}
	}

	/// <summary>
	/// Called from a ticket button. this.tag decides which GameManager cooldown slot is used, so
	/// each ticket needs its own tag from one to ten. The tap sound plays before the slot check, so
	/// tapping a ticket that is still cooling down plays it but changes nothing else. The cooldown
	/// flag is set before tyusen runs, so a ticket cannot be drawn twice within its 4 seconds.
	/// </summary>
	public void owari() {
		if (wait_f == 0 && idou_f == 0) {
			SoundObject.SendMessage ("sound_tap");
			if (this.tag == "one") {
				if (GameManager.life1_on == 0) {
					iTween.ShakeScale (this.gameObject, iTween.Hash ("x", 2));
					// The 3-second move ends before the 4-second cooldown, after which
					// GameManager.Update puts the button back at its home spot.
					iTween.MoveTo (this.gameObject, new Vector3 (Screen.width / 2 , tate_lv , 0), 3.0f); 
					GameManager.life1 = life_lv;
					GameManager.life1_on = 1;
					tyusen ();
				}
			} else if (this.tag == "two") {
				if (GameManager.life2_on == 0) {
					iTween.ShakeScale (this.gameObject, iTween.Hash ("x", 2));
					iTween.MoveTo (this.gameObject, new Vector3 (Screen.width / 2 , tate_lv , 0), 3.0f); 
					GameManager.life2 = life_lv;
					GameManager.life2_on = 1;
					tyusen ();
				}
			} else if (this.tag == "three") {
				if (GameManager.life3_on == 0) {
					iTween.ShakeScale (this.gameObject, iTween.Hash ("x", 2));
					iTween.MoveTo (this.gameObject, new Vector3 (Screen.width / 2 , tate_lv , 0), 3.0f); 
					GameManager.life3 = life_lv;
					GameManager.life3_on = 1;
					tyusen ();
				}
			} else if (this.tag == "four") {
				if (GameManager.life4_on == 0) {
					iTween.ShakeScale (this.gameObject, iTween.Hash ("x", 2));
					iTween.MoveTo (this.gameObject, new Vector3 (Screen.width / 2 , tate_lv , 0), 3.0f); 
					GameManager.life4 = life_lv;
					GameManager.life4_on = 1;
					tyusen ();
				}
			} else if (this.tag == "five") {
				if (GameManager.life5_on == 0) {
					iTween.ShakeScale (this.gameObject, iTween.Hash ("x", 2));
					iTween.MoveTo (this.gameObject, new Vector3 (Screen.width / 2 , tate_lv , 0), 3.0f); 
					GameManager.life5 = life_lv;
					GameManager.life5_on = 1;
					tyusen ();
				}
			} else if (this.tag == "six") {
				if (GameManager.life6_on == 0) {
					iTween.ShakeScale (this.gameObject, iTween.Hash ("x", 2));
					iTween.MoveTo (this.gameObject, new Vector3 (Screen.width / 2 , tate_lv , 0), 3.0f); 
					GameManager.life6 = life_lv;
					GameManager.life6_on = 1;
					tyusen ();
				}
			} else if (this.tag == "seven") {
				if (GameManager.life7_on == 0) {
					iTween.ShakeScale (this.gameObject, iTween.Hash ("x", 2));
					iTween.MoveTo (this.gameObject, new Vector3 (Screen.width / 2 , tate_lv , 0), 3.0f); 
					GameManager.life7 = life_lv;
					GameManager.life7_on = 1;
					tyusen ();
				}
			} else if (this.tag == "eight") {
				if (GameManager.life8_on == 0) {
					iTween.ShakeScale (this.gameObject, iTween.Hash ("x", 2));
					iTween.MoveTo (this.gameObject, new Vector3 (Screen.width / 2 , tate_lv , 0), 3.0f); 
					GameManager.life8 = life_lv;
					GameManager.life8_on = 1;
					tyusen ();
				}
			} else if (this.tag == "nine") {
				if (GameManager.life9_on == 0) {
					iTween.ShakeScale (this.gameObject, iTween.Hash ("x", 2));
					iTween.MoveTo (this.gameObject, new Vector3 (Screen.width / 2 , tate_lv , 0), 3.0f); 
					GameManager.life9 = life_lv;
					GameManager.life9_on = 1;
					tyusen ();
				}
			} else if (this.tag == "ten") {
				if (GameManager.life10_on == 0) {
					iTween.ShakeScale (this.gameObject, iTween.Hash ("x", 2));
					iTween.MoveTo (this.gameObject, new Vector3 (Screen.width / 2 , tate_lv , 0), 3.0f); 
					GameManager.life10 = life_lv;
					GameManager.life10_on = 1;
					tyusen ();
				}
			}
		} else {
			// For a rejected tap, every listed tag gets the same sideways shake; an unlisted tag
			// only plays the sound.
			SoundObject.SendMessage ("sound_iya");
			if (this.tag == "one") {
				iTween.ShakePosition (this.gameObject, iTween.Hash ("x", -20));
			} else if (this.tag == "two") {
				iTween.ShakePosition (this.gameObject, iTween.Hash ("x", -20));
			} else if (this.tag == "three") {
				iTween.ShakePosition (this.gameObject, iTween.Hash ("x", -20));
			} else if (this.tag == "four") {
				iTween.ShakePosition (this.gameObject, iTween.Hash ("x", -20));
			} else if (this.tag == "five") {
				iTween.ShakePosition (this.gameObject, iTween.Hash ("x", -20));
			} else if (this.tag == "six") {
				iTween.ShakePosition (this.gameObject, iTween.Hash ("x", -20));
			} else if (this.tag == "seven") {
				iTween.ShakePosition (this.gameObject, iTween.Hash ("x", -20));
			} else if (this.tag == "eight") {
				iTween.ShakePosition (this.gameObject, iTween.Hash ("x", -20));
			} else if (this.tag == "nine") {
				iTween.ShakePosition (this.gameObject, iTween.Hash ("x", -20));
			} else if (this.tag == "ten") {
				iTween.ShakePosition (this.gameObject, iTween.Hash ("x", -20));
			}
		}
	}



}
