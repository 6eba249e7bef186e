/*
 * Runs the ticket screen's shared state. Start restores saved money, tap count, unlock flags and
 * per-tier hit counts from PlayerPrefs, where a key never saved reads as 0, then places the ten
 * ticket buttons at fixed home spots and shows the current character sprite. The static life and
 * life_on pairs are written by sayonara when a ticket is tapped. Update counts each active pair
 * down by frame time and snaps that ticket back home when it runs out. Go and Stop are shown only
 * while no ticket is counting down and no win awaits confirmation.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour {
	public 	Button	TicketButton1;
	public 	Button	TicketButton2;
	public 	Button	TicketButton3;
	public 	Button	TicketButton4;
	public 	Button	TicketButton5;
	public 	Button	TicketButton6;
	public 	Button	TicketButton7;
	public 	Button	TicketButton8;
	public 	Button	TicketButton9;
	public 	Button	TicketButton10;
	public 	Text	MessageText;
	public 	Text	money_t;
	public 	Text	TapCountText;
	public 	Button	WinButton;
	public 	Button	kakunin;
	public 	Button	GoButton;
	public 	Button	StopButton;
	public 	Image	kyara;
	public 	Sprite	naki;
	public 	Sprite	naki2;
	public 	Sprite	naki3;
	/// <summary>
	/// Seconds left on each ticket's cooldown; a value is only counted down while the matching
	/// life_on is 1.
	/// </summary>
	public 	static float 	life1;
	public 	static float 	life2;
	public 	static float 	life3;
	public 	static float 	life4;
	public 	static float 	life5;
	public 	static float 	life6;
	public 	static float 	life7;
	public 	static float 	life8;
	public 	static float 	life9;
	public 	static float 	life10;
	/// <summary>
	/// 1 while the matching ticket is cooling down, else 0; Update adds all ten together, so each
	/// must stay 0 or 1.
	/// </summary>
	public 	static int 	life1_on;
	public 	static int 	life2_on;
	public 	static int 	life3_on;
	public 	static int 	life4_on;
	public 	static int 	life5_on;
	public 	static int 	life6_on;
	public 	static int 	life7_on;
	public 	static int 	life8_on;
	public 	static int 	life9_on;
	public 	static int 	life10_on;
	/// <summary>
	/// Picks which of three sprite sets is shown (0, 1 or 2); set on the character select screen
	/// and kept only as a static, not in PlayerPrefs.
	/// </summary>
	public 	static int 	game_mode;
	public 	static int 	user_money;
	public 	static int 	user_kaisuu;
	/// <summary>
	/// Flags of 0 or 1 mirrored to the KAIHOU1 and KAIHOU2 keys; sayonara sets them and sentaku
	/// reads them.
	/// </summary>
	public 	static int 	Unlocked1;
	public 	static int 	Unlocked2;
	/// <summary>
	/// Hit counts per prize tier, each saved to the ATARI key with the same digit whenever sayonara
	/// increments it.
	/// </summary>
	public 	static int 	atari1;
	public 	static int 	atari2;
	public 	static int 	atari3;
	public 	static int 	atari4;
	public 	static int 	atari5;
	public 	static int 	atari6;
	public 	static int 	atari7;
	public 	static int 	atari8;
	public 	static int 	atari9;
	// Use this for initialization
	void Start () {
		TicketButton1.transform.localPosition = new Vector3 (-230f, 0f, 0f);
		TicketButton2.transform.localPosition = new Vector3 (0f, -363f, 0f);
		TicketButton3.transform.localPosition = new Vector3 (264f, 0f, 0f);
		TicketButton4.transform.localPosition = new Vector3 (254f, -371f, 0f);
		TicketButton5.transform.localPosition = new Vector3 (280f, -227f, 0f);
		TicketButton6.transform.localPosition = new Vector3 (-255f, -128f, 0f);
		TicketButton7.transform.localPosition = new Vector3 (-264f, -282f, 0f);
		TicketButton8.transform.localPosition = new Vector3 (229f, -119f, 0f);
		TicketButton9.transform.localPosition = new Vector3 (-264f, -425f, 0f);
		TicketButton10.transform.localPosition = new Vector3 (14f, 0f, 0f);
		// WinButton and kakunin are parked at (-2000, -2000) until sayonara moves them into view
		// on a prize.
		WinButton.transform.localPosition = new Vector3 (-2000f, -2000f, 0f);
		kakunin.transform.localPosition = new Vector3 (-2000f, -2000f, 0f);
		user_money	= PlayerPrefs.GetInt( "MONEY" );
		user_kaisuu	= PlayerPrefs.GetInt( "KAISUU" );
		Unlocked1	= PlayerPrefs.GetInt( "KAIHOU1" );
		Unlocked2	= PlayerPrefs.GetInt( "KAIHOU2" );
		atari1	= PlayerPrefs.GetInt( "ATARI1" );
		atari2	= PlayerPrefs.GetInt( "ATARI2" );
		atari3	= PlayerPrefs.GetInt( "ATARI3" );
		atari4	= PlayerPrefs.GetInt( "ATARI4" );
		atari5	= PlayerPrefs.GetInt( "ATARI5" );
		atari6	= PlayerPrefs.GetInt( "ATARI6" );
		atari7	= PlayerPrefs.GetInt( "ATARI7" );
		atari8	= PlayerPrefs.GetInt( "ATARI8" );
		atari9	= PlayerPrefs.GetInt( "ATARI9" );
		money_t.text = string.Empty + user_money + "　G" ;
		TapCountText.text = string.Empty + user_kaisuu + "　TAP" ;

		MessageText.text = "HELP ME! GET NO.1!\n"+"1等"+"400000000G\u0008"+"\n"+"たからくじを当てて\n借金をかえしてください！";

		// A game_mode outside 0 to 2 leaves the sprite as it was set in the scene.
		if (game_mode	== 0) {
			kyara.GetComponent<Image>().sprite=naki;
		} else if (game_mode	== 1) {
			kyara.GetComponent<Image>().sprite=naki2;
		} else if (game_mode	== 2) {
			kyara.GetComponent<Image>().sprite=naki3;
		}
		// Cooldowns and a win waiting for confirmation are statics and outlive a scene reload, so
		// they are cleared here, with the confirm button parked above, to make every ticket tappable
		// on entry.
		sayonara.wait_f = 0;
		life1_on = 0;
		life2_on = 0;
		life3_on = 0;
		life4_on = 0;
		life5_on = 0;
		life6_on = 0;
		life7_on = 0;
		life8_on = 0;
		life9_on = 0;
		life10_on = 0;
	}

	// Update is called once per frame
	void Update () {
		// Each block below is the same countdown. A 4-second cooldown set by sayonara takes about
		// 4 seconds of frames to reach 0 or below, then the flag clears and the button returns to
		// the home spot Start used, so both positions must be kept equal.
		if (life1_on == 1) {
			life1 -= Time.deltaTime;
			if (life1 <= 0) {
				life1_on = 0;
				TicketButton1.transform.localPosition = new Vector3 (-230f, 0f, 0f);

			}
		}
		if (life2_on == 1) {
			life2 -= Time.deltaTime;
			if (life2 <= 0) {
				life2_on = 0;
				TicketButton2.transform.localPosition = new Vector3 (0f, -363f, 0f);
			}
		}
		if (life3_on == 1) {
			life3 -= Time.deltaTime;
			if (life3 <= 0) {
				life3_on = 0;
				TicketButton3.transform.localPosition = new Vector3 (264f, 0f, 0f);
			}
		}
		if (life4_on == 1) {
			life4 -= Time.deltaTime;
			if (life4 <= 0) {
				life4_on = 0;
				TicketButton4.transform.localPosition = new Vector3 (254f, -371f, 0f);
			}
		}
		if (life5_on == 1) {
			life5 -= Time.deltaTime;
			if (life5 <= 0) {
				life5_on = 0;
				TicketButton5.transform.localPosition = new Vector3 (280f, -227f, 0f);
			}
		}
		if (life6_on == 1) {
			life6 -= Time.deltaTime;
			if (life6 <= 0) {
				life6_on = 0;
				TicketButton6.transform.localPosition = new Vector3 (-255f, -128f, 0f);
			}
		}
		if (life7_on == 1) {
			life7 -= Time.deltaTime;
			if (life7 <= 0) {
				life7_on = 0;
				TicketButton7.transform.localPosition = new Vector3 (-264f, -282f, 0f);
			}
		}
		if (life8_on == 1) {
			life8 -= Time.deltaTime;
			if (life8 <= 0) {
				life8_on = 0;
				TicketButton8.transform.localPosition = new Vector3 (229f, -119f, 0f);
			}
		}
		if (life9_on == 1) {
			life9 -= Time.deltaTime;
			if (life9 <= 0) {
				life9_on = 0;
				TicketButton9.transform.localPosition = new Vector3 (-264f, -425f, 0f);
			}
		}
		if (life10_on == 1) {
			life10 -= Time.deltaTime;
			if (life10 <= 0) {
				life10_on = 0;
				TicketButton10.transform.localPosition = new Vector3 (14f, 0f, 0f);
			}
		}
		// Escape quits only in a Windows standalone build; on other platforms the key is ignored
		// here.
		if (Application.platform == RuntimePlatform.WindowsPlayer){
			if (Input.GetKey(KeyCode.Escape)) {
				Application.Quit () ;
			}
		}
		// The sum counts tickets in cooldown because each flag is 0 or 1; e.g. one tapped ticket
		// gives 1, which hides Go and Stop until its countdown ends.
		if (life1_on+life2_on+life3_on+life4_on+life5_on+life6_on+life7_on+life8_on+life9_on+life10_on == 0 && sayonara.wait_f == 0) {
			GoButton.transform.localPosition = new Vector3 (350f, 289f, 0f);
			StopButton.transform.localPosition = new Vector3 (-350f, 289f, 0f);
		}else{
			GoButton.transform.localPosition = new Vector3 (-2000f, -2000f, 0f);
			StopButton.transform.localPosition = new Vector3 (-2000f, 289f, 0f);
		}
	}
}
