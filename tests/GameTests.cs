using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Plays the game through the example's host, each test from its own PlayerPrefs in a new folder,
/// and reads the screen, the saved prefs and what the stand-ins printed.
/// </summary>
public class GameTests : IDisposable {
	// Seeds found once: the first draw after Random.InitState(seed) gives
	const int Miss = 4;             // a value in no tier
	const int Seventh = 18;         // 1000000..2000000, the 7th prize
	const int Sixth = 35;           // 100000..200000, the 6th prize
	const int Second = 4210388;     // 10..14, the 2nd prize
	const int First = 3551792;      // 7777777, the first prize

	/// <summary>
	/// xUnit builds a new instance for each test, so each test gets its own folder and Host.
	/// </summary>
	readonly string folder = Directory.CreateTempSubdirectory ().FullName;
	readonly string home = Directory.GetCurrentDirectory ();
	readonly TextWriter console = Console.Out;
	readonly StringWriter printed = new StringWriter ();
	readonly Host host = new Host ();

	/// <summary>
	/// Static fields keep their values between tests, so the game's mode and wait flag, the
	/// platform and any quit request are reset here.
	/// </summary>
	public GameTests () {
		Directory.SetCurrentDirectory (folder);
		Console.SetOut (printed);
		GameManager.game_mode = 0;
		sayonara.wait_f = 0;
		Application.platform = RuntimePlatform.LinuxPlayer;
		Application.quitRequested = false;
	}

	/// <summary>
	/// The console and directory are restored before the folder and its prefs file are deleted.
	/// </summary>
	public void Dispose () {
		Console.SetOut (console);
		Directory.SetCurrentDirectory (home);
		Directory.Delete (folder, true);
	}

	/// <summary>Saves the given key/value prefs, then opens the title scene as the game starts.</summary>
	void Start (params object[] prefs) {
		// Prefs come as key/value pairs and are saved before the title loads.
		for (int i = 0; i < prefs.Length; i += 2) {
			PlayerPrefs.SetInt ((string)prefs[i], (int)prefs[i + 1]);
		}
		host.Load ("title");
	}

	/// <summary>
	/// Seeding right before the click makes the tap's draw the first one after InitState, which is
	/// the draw the constants were chosen for.
	/// </summary>
	void Tap (int seed, string ticket = "Ticket1") {
		UnityEngine.Random.InitState (seed);
		host.Click (ticket);
	}

	string Text (string name) { return host.Find (name).GetComponent<Text> ().text; }

	string Sprite (string name) { return host.Find (name).GetComponent<Image> ().sprite.name; }

	bool Shown (string name) { return Host.OnScreen (host.Find (name)); }

	/// <summary>What was printed since the last call.</summary>
	string Printed () {
		// Clearing the buffer means the next call returns only newer output.
		string s = printed.ToString ();
		printed.GetStringBuilder ().Clear ();
		return s;
	}

	[Fact]
	public void TitleOpensWithTheSavedState () {
		// Set before Start, so it is already in place when the title loads.
		GameManager.game_mode = 1;
		Start ("MONEY", -600, "KAISUU", 2, "KAIHOU1", 1, "KAIHOU2", 1, "ATARI3", 4);
		Assert.Equal ("-600　G", Text ("money_t"));
		Assert.Equal ("2　TAP", Text ("TapCountText"));
		Assert.StartsWith ("HELP ME! GET NO.1!", Text ("MessageText"));
		Assert.Equal ("naki2", Sprite ("kyara"));
		Assert.Equal ((1, 1, 4), (GameManager.Unlocked1, GameManager.Unlocked2, GameManager.atari3));
		Assert.Equal (new Vector3 (264, 0, 0), host.Find ("Ticket3").transform.localPosition);
		Assert.True (Shown ("GoButton") && Shown ("StopButton"));
		Assert.False (Shown ("WinButton") || Shown ("kakunin"));
	}

	[Fact]
	public void TapChargesDrawsSavesAndTheTicketFliesHome () {
		Start ();
		// From 0 G, a miss leaves -300, so a tap costs 300. The 7th prize ending at 0 means it
		// paid those 300 back.
		Tap (Seventh);
		Assert.Equal ("0　G", Text ("money_t"));
		Assert.Equal ("1　TAP", Text ("TapCountText"));
		Assert.StartsWith ("No7.HIT!", Text ("MessageText"));
		Assert.Equal ("normal", Sprite ("kyara"));
		Assert.Contains ("sound: tap\nshake scale: Ticket1 x=2\nsound: kuso\n", Printed ());
		Assert.Equal ((0, 1, 1), (PlayerPrefs.GetInt ("MONEY"), PlayerPrefs.GetInt ("KAISUU"), PlayerPrefs.GetInt ("ATARI7")));
		// The 7th prize asks for no confirmation.
		Assert.False (Shown ("WinButton") || Shown ("kakunin"));
		Assert.False (Shown ("GoButton") || Shown ("StopButton"));
		// A tap one second later is not counted. After 3.5 s in all the ticket is off screen, and
		// after 4.5 s it is home at x = -230 with Go and Stop back.
		host.Wait (1);
		Tap (Seventh);
		Assert.Equal ("1　TAP", Text ("TapCountText"));
		host.Wait (2.5f);
		Assert.False (Shown ("Ticket1"));
		Assert.False (Shown ("GoButton"));
		host.Wait (1);
		Assert.Equal (new Vector3 (-230, 0, 0), host.Find ("Ticket1").transform.localPosition);
		Assert.True (Shown ("GoButton") && Shown ("StopButton"));
	}

	[Fact]
	public void MissAndFirstPrize () {
		Start ();
		Tap (Miss);
		Assert.Equal ("-300　G", Text ("money_t"));
		Assert.Equal ("", Text ("MessageText"));
		Assert.Equal ("naki", Sprite ("kyara"));
		Assert.False (Shown ("WinButton"));
		// -300, minus 300 for this tap, plus 400000000 gives 399999400.
		Tap (First, "Ticket2");
		Assert.Equal ("399999400　G", Text ("money_t"));
		Assert.StartsWith ("No1.HIT!", Text ("MessageText"));
		Assert.Equal ("dere", Sprite ("kyara"));
		Assert.Contains ("sound: end", Printed ());
		Assert.Equal ((1, 1), (PlayerPrefs.GetInt ("ATARI1"), PlayerPrefs.GetInt ("KAIHOU2")));
		Assert.True (Shown ("WinButton") && Shown ("kakunin"));
	}

	[Fact]
	public void AWaitingWinRefusesOtherTaps () {
		Start ();
		// 0 - 300 + 2000 = 1700; the 6th prize is 2000, as the tweet test shows.
		Tap (Sixth);
		Assert.StartsWith ("No6.HIT!", Text ("MessageText"));
		Assert.True (Shown ("WinButton") && Shown ("kakunin"));
		// While the win waits, Go and Stop stay hidden, and another ticket only gets the refusal
		// sound and shake, with money and count unchanged.
		host.Wait (5);
		Assert.False (Shown ("GoButton") || Shown ("StopButton"));
		Printed ();
		Tap (Miss, "Ticket2");
		Assert.Equal ("sound: iya\nshake position: Ticket2 x=-20\n", Printed ());
		Assert.Equal ("1700　G", Text ("money_t"));
		Assert.Equal ("1　TAP", Text ("TapCountText"));
		// Two fingers tap a winning ticket and Go in one frame: back on the title, taps are accepted.
		host.Click ("kakunin");
		// Both messages go out before the single Frame that runs Act. The win is counted as tap 2,
		// Go's scene change lands in that frame, and the Miss after coming back makes 3.
		UnityEngine.Random.InitState (Sixth);
		host.Find ("Ticket1").SendMessage ("owari");
		host.Find ("GoButton").SendMessage ("uragamen");
		host.Frame ();
		host.Click ("BackButton");
		Assert.True (Shown ("GoButton") && Shown ("StopButton"));
		Tap (Miss, "Ticket2");
		Assert.Equal ("3　TAP", Text ("TapCountText"));
	}

	[Fact]
	public void ConfirmResetsTheScreenAndShowsTheAd () {
		Start ();
		Tap (Second);
		// Confirming brings back the normal sprite, clears the message and shows the interstitial
		// last.
		Assert.Equal ("SmilingSprite", Sprite ("kyara"));
		host.Click ("kakunin");
		Assert.False (Shown ("WinButton") || Shown ("kakunin"));
		Assert.Equal ("normal", Sprite ("kyara"));
		Assert.Equal ("", Text ("MessageText"));
		Assert.EndsWith ("ad: show interstitial\n", Printed ());
		Tap (Miss, "Ticket2");
		Assert.Equal ("2　TAP", Text ("TapCountText"));
	}

	[Fact]
	public void DebtUnlocksCharacter2OnlyAfterThePayout () {
		// -2999700 - 300 touches -3000000 before the 7th prize pays it back, yet KAIHOU1 stays 0.
		// Only the Miss, which leaves -3000000, unlocks character 2.
		Start ("MONEY", -2999700);
		Tap (Seventh);
		Assert.Equal (0, PlayerPrefs.GetInt ("KAIHOU1"));
		Tap (Miss, "Ticket2");
		Assert.Equal ("-3000000　G", Text ("money_t"));
		Assert.Equal ((1, 1), (GameManager.Unlocked1, PlayerPrefs.GetInt ("KAIHOU1")));
	}

	[Fact]
	public void TweetNamesTheTierAndTheDebt () {
		Start ("MONEY", -5000);
		// -5000 - 300 + 2000 = -3300, the debt the tweet names.
		Tap (Sixth);
		host.Click ("WinButton");
		Assert.Contains ("sound: on\nopen URL: http://twitter.com/intent/tweet?text=" + WWW.EscapeURL ("6等2000ゴールドが当たったよ！　現在借金-3300G　1等4億当てて借金一括返済！　#運試しアプリ　http://lottery-app.example/app") + "\n", Printed ());
	}

	[Fact]
	public void TweetNamesTheSecondAndFirstPrizeWithTheBalance () {
		Start ();
		// 0 - 300 + 10000000 = 9999700, then 9999700 - 300 + 400000000 = 409999400.
		Tap (Second);
		host.Click ("WinButton");
		Assert.Contains (WWW.EscapeURL ("2等10000000ゴールドが当たったよ！　現在持金9999700G"), Printed ());
		host.Click ("kakunin");
		Tap (First, "Ticket2");
		host.Click ("WinButton");
		Assert.Contains (WWW.EscapeURL ("1等400000000ゴールドが当たったよ！　現在持金409999400G"), Printed ());
	}

	[Fact]
	public void PickAnUnlockedCharacterButNotALockedOne () {
		// With only KAIHOU1 saved, button 2 is on and button 3 off. Tapping the locked one keeps
		// the mode and background from button 2 and plays the refusal.
		Start ("KAIHOU1", 1);
		host.Click ("GoButton");
		Assert.Equal ("Button2OnSprite", Sprite ("CharacterButton2"));
		Assert.Equal ("Button3OffSprite", Sprite ("CharacterButton3"));
		Printed ();
		host.Click ("CharacterButton2");
		Assert.Equal ((1, "tati2", "借金がふえちゃいましたね"), (GameManager.game_mode, Sprite ("CharacterBackground"), Text ("sub_t")));
		Assert.Equal ("sound: on\n", Printed ());
		host.Click ("CharacterButton3");
		Assert.Equal ((1, "tati2", "1等を当てると選べます\nGET No.1! UNLOCK!"), (GameManager.game_mode, Sprite ("CharacterBackground"), Text ("sub_t")));
		Assert.Equal ("sound: iya\nshake position: CharacterButton3 x=-20\n", Printed ());
		host.Click ("BackButton");
		Assert.Equal ("naki2", Sprite ("kyara"));
	}

	[Fact]
	public void HistoryShowsEachTiersCount () {
		// Tiers 1 to 7 print in one pattern; counts 8 and 9 carry their own labels.
		Start ("ATARI1", 1, "ATARI2", 2, "ATARI3", 3, "ATARI4", 4, "ATARI5", 5, "ATARI6", 6, "ATARI7", 7, "ATARI8", 8, "ATARI9", 9);
		host.Click ("GoButton");
		for (int i = 1; i <= 7; i++) {
			Assert.Equal ("NO." + i + "：" + i + "等：" + i + "　HIT!", Text ("rireki" + i + "_t"));
		}
		Assert.Equal ("NO.1ZENGO：1等前後賞：8　HIT!", Text ("rireki8_t"));
		Assert.Equal ("NO.1KUMITIGAI：1等組違い：9　HIT!", Text ("rireki9_t"));
	}

	[Fact]
	public void StoryPagesOpenByTapCount () {
		// At 100 taps pages 1 and 2 are open. Page 2 names the next threshold, 200, and the right
		// arrow hides.
		Start ("KAISUU", 100);
		host.Click ("StopButton");
		Assert.Equal (("story", "1/12"), (host.scene, Text ("page_t")));
		Assert.False (Shown ("LeftButton"));
		host.Click ("RightButton");
		Assert.Equal ("2/12\nNEXT STORY OVER 200 TAP!", Text ("page_t"));
		Assert.True (Shown ("LeftButton"));
		Assert.False (Shown ("RightButton"));
		host.Click ("LeftButton");
		Assert.Equal ("1/12", Text ("page_t"));
		host.Click ("CenterButton");
		Assert.Equal ("title", host.scene);
	}

	[Fact]
	public void StoryArrowsStopBelowTheThresholdAndOnTheLastPage () {
		// At 99 taps even page 2 is closed. At 102800 taps all 12 pages open, and the right arrow
		// hides on the last one.
		Start ("KAISUU", 99);
		host.Click ("StopButton");
		Assert.Equal ("1/12\nNEXT STORY OVER 100 TAP!", Text ("page_t"));
		Assert.False (Shown ("RightButton"));
		host.Click ("CenterButton");
		PlayerPrefs.SetInt ("KAISUU", 102800);
		host.Load ("title");
		host.Click ("StopButton");
		for (int page = 1; page < 12; page++) {
			host.Click ("RightButton");
		}
		Assert.Equal ("12/12", Text ("page_t"));
		Assert.False (Shown ("RightButton"));
		Assert.True (Shown ("LeftButton"));
	}

	[Fact]
	public void MoveBetweenScenesWithTheirSounds () {
		Start ();
		host.Click ("GoButton");
		Assert.Equal ("Setting", host.scene);
		Printed ();
		host.Click ("BackButton");
		// Everything before the title's load marker is the tap's sound, then the Setting screen
		// that Act printed as it left.
		string[] parts = Printed ().Split ("-- load scene title --");
		Assert.StartsWith ("sound: on\n[Setting]", parts[0]);
		Assert.Contains ("sub_t: ちょっとまってね！\n    NOW LOADING", parts[0]);
		Assert.Equal ("title", host.scene);
		host.Click ("StopButton");
		Assert.Equal ("story", host.scene);
		Assert.StartsWith ("sound: on\n", Printed ());
	}

	[Fact]
	public void SoundEffectsPlayByName () {
		Start ();
		Printed ();
		foreach (string name in new[] { "on", "kuso", "atari2", "atari3", "end", "tap", "iya" }) {
			// Each sound_ message plays the clip of the same name, in the order sent.
			host.Find ("SoundManager").SendMessage ("sound_" + name);
		}
		Assert.Equal ("sound: on\nsound: kuso\nsound: atari2\nsound: atari3\nsound: end\nsound: tap\nsound: iya\n", Printed ());
	}

	[Fact]
	public void EscapeQuitsOnlyTheWindowsPlayer () {
		// Escape does nothing on Android. On the Windows player it quits, from the title and from
		// Setting alike.
		Application.platform = RuntimePlatform.Android;
		Start ();
		host.Key (KeyCode.Escape);
		Assert.False (host.quit);
		Application.platform = RuntimePlatform.WindowsPlayer;
		host.Key (KeyCode.Escape);
		Assert.True (host.quit);
		// Both flags need clearing: quitRequested is static and host.quit stays set.
		Application.quitRequested = host.quit = false;
		host.Click ("GoButton");
		host.Key (KeyCode.Escape);
		Assert.True (host.quit);
	}

	[Theory]
	[InlineData (RuntimePlatform.Android, "ad: load interstitial YOUR_ANDROID_NEND_API_KEY YOUR_ANDROID_NEND_SPOT_ID\n")]
	[InlineData (RuntimePlatform.IPhonePlayer, "ad: load interstitial YOUR_IOS_NEND_API_KEY YOUR_IOS_NEND_SPOT_ID\n")]
	[InlineData (RuntimePlatform.WindowsPlayer, "")]
	public void TheAdLoadsWithThePlatformsKeys (RuntimePlatform platform, string load) {
		// Only Android and iPhone load the ad, straight after the title's load line; the Windows
		// player prints nothing more.
		Application.platform = platform;
		Start ();
		Assert.Equal ("-- load scene title --\n" + load, Printed ());
	}
}
