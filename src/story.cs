/*
 * Shows a twelve-page story whose pages unlock as the tap count GameManager.user_kaisuu grows. The
 * current page lives in the static page_suu, which any script can change. Update redraws the page
 * every frame from that value. It sets the story text and the page counter, and moves the left and
 * right buttons on screen (y -400) or off screen (y -2000). Page 0 leaves for the title scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class story : MonoBehaviour {
	public Text story_t;
	public Text page_t;
	public Button CenterButton;
	public Button LeftButton;
	public Button RightButton;
	/// <summary>
	/// Pages run from 1 to 12, and 0 means leave. Because the field is static, its value outlives
	/// this object, but Start always sets it back to 1.
	/// </summary>
	public static int page_suu = 0;
	int next_suu;

	void Start () {
		page_suu = 1;
		story_t.text = "おとうさん\nなにしてるの？";
		// The center button is placed only here and is moved away only by page 0 in Update.
		CenterButton.transform.localPosition = new Vector3 (0, -400, 0);  
		LeftButton.transform.localPosition = new Vector3 (-300, -400, 0);  
		RightButton.transform.localPosition = new Vector3 (300, -400, 0);  
		// Whichever branch runs, only the second assignment to page_t remains; Update rewrites the
		// counter on its first frame anyway.
		if (GameManager.user_kaisuu < 100) {
			page_t.text = "おとうさん　どうして？";
			page_t.text = "" + page_suu + "/" + 12 + "\nNEXT STORY OVER 100TAP!";
		} else {
			page_t.text = "おとうさん　どうして？";
			page_t.text = "" + page_suu + "/" + 12;
		}
	}

	/// <summary>
	/// A page_suu outside 0–12 matches no case, so the last drawn page stays on screen.
	/// </summary>
	void Update () {

		switch (page_suu) {
		case 0:
			// Page 0 hides all three buttons, shows a loading message and loads the title scene.
			CenterButton.transform.localPosition = new Vector3 (0, -2000, 0);  
			LeftButton.transform.localPosition = new Vector3 (-300, -2000, 0);  
			RightButton.transform.localPosition = new Vector3 (300, -2000, 0);  
			story_t.text = "ちょっとまってね！\nNOW LOADING";
			Application.LoadLevel("title");
			break;
		case 1:
			story_t.text = "おとうさん　どうして？";
			// The right button appears only once the tap count reaches the next page's threshold.
			// For example, with 150 taps page 1 shows "1/12" with the right button at -400. Page 2
			// needs 200, so there the right button goes to -2000 and the hint is added.
			if (GameManager.user_kaisuu < 100) {
				page_t.text = "" + page_suu + "/" + 12 + "\nNEXT STORY OVER 100 TAP!";
				LeftButton.transform.localPosition = new Vector3 (-300, -2000, 0);  
				RightButton.transform.localPosition = new Vector3 (300, -2000, 0);  
			} else {
				page_t.text = "" + page_suu + "/" + 12;
				// Page 1 always keeps the left button off screen.
				LeftButton.transform.localPosition = new Vector3 (-300, -2000, 0);  
				RightButton.transform.localPosition = new Vector3 (300, -400, 0);  
			}
			break;
		case 2:
			story_t.text = "また　ギャンブルに　おかねを　つかったの？\nやめるっていったよね？\nそんなんじゃ　おかあさん　かえってこないよ？　ねえ　へんじしてよ！";
			// From page 2 on the left button is always shown. The threshold doubles with each
			// page: 200 on page 2, 400 on page 3, up to 51200 on page 10.
			if (GameManager.user_kaisuu < 200) {
				page_t.text = "" + page_suu + "/" + 12 + "\nNEXT STORY OVER 200 TAP!";
				LeftButton.transform.localPosition = new Vector3 (-300, -400, 0);  
				RightButton.transform.localPosition = new Vector3 (300, -2000, 0);  
			} else {
				page_t.text = "" + page_suu + "/" + 12;
				LeftButton.transform.localPosition = new Vector3 (-300, -400, 0);  
				RightButton.transform.localPosition = new Vector3 (300, -400, 0);  
			}
			break;
		case 3:
			story_t.text = "えっ！？　ダメ！\nそれは　タイセツな　とてもタイセツな　おかね\nおかあさんが　かぞくでりょこうにいくために\nパートしてためた　おかね\nどうして　わたしのいうこと\nきいてくれないの？";
			if (GameManager.user_kaisuu < 400) {
				page_t.text = "" + page_suu + "/" + 12 + "\nNEXT STORY OVER 400 TAP!";
				LeftButton.transform.localPosition = new Vector3 (-300, -400, 0);  
				RightButton.transform.localPosition = new Vector3 (300, -2000, 0);  
			} else {
				page_t.text = "" + page_suu + "/" + 12;
				LeftButton.transform.localPosition = new Vector3 (-300, -400, 0);  
				RightButton.transform.localPosition = new Vector3 (300, -400, 0);  
			}
			break;
		case 4:
			story_t.text = "ハタチになるまで　おかあさんをまとう\nそれでもかえってこないなら　イエをでよう\nおとうさんのいないところへ　いこう\nおかあさんをさがそう\nもうタエラレナイ";
			if (GameManager.user_kaisuu < 800) {
				page_t.text = "" + page_suu + "/" + 12 + "\nNEXT STORY OVER 800 TAP!";
				LeftButton.transform.localPosition = new Vector3 (-300, -400, 0);  
				RightButton.transform.localPosition = new Vector3 (300, -2000, 0);  
			} else {
				page_t.text = "" + page_suu + "/" + 12;
				LeftButton.transform.localPosition = new Vector3 (-300, -400, 0);  
				RightButton.transform.localPosition = new Vector3 (300, -400, 0);  
			}
			break;
		case 5:
			story_t.text = "はたらいて　おかねをコッソリためておこう\nおとうさんにみつからないように\nコッソリ　コッソリ\nヒミツってちょっとたのしいな\nイッパイたまったら　ちょっとだけ\nナニかかおうかな？";
			if (GameManager.user_kaisuu < 1600) {
				page_t.text = "" + page_suu + "/" + 12 + "\nNEXT STORY OVER 1600 TAP!";
				LeftButton.transform.localPosition = new Vector3 (-300, -400, 0);  
				RightButton.transform.localPosition = new Vector3 (300, -2000, 0);  
			} else {
				page_t.text = "" + page_suu + "/" + 12;
				LeftButton.transform.localPosition = new Vector3 (-300, -400, 0);  
				RightButton.transform.localPosition = new Vector3 (300, -400, 0);  
			}
			break;
		case 6:
			story_t.text = "ハンブンは　おかあさんの\nそしてもうハンブンは\nわたしのシアワセのために\nおかねを　つかおう\nシアワセは　いつも　ハンブンコ";
			if (GameManager.user_kaisuu < 3200) {
				page_t.text = "" + page_suu + "/" + 12 + "\nNEXT STORY OVER 3200 TAP!";
				LeftButton.transform.localPosition = new Vector3 (-300, -400, 0);  
				RightButton.transform.localPosition = new Vector3 (300, -2000, 0);  
			} else {
				page_t.text = "" + page_suu + "/" + 12;
				LeftButton.transform.localPosition = new Vector3 (-300, -400, 0);  
				RightButton.transform.localPosition = new Vector3 (300, -400, 0);  
			}
			break;
		case 7:
			story_t.text = "ニンゲンって\nカンタンに　かわっちゃうのかな\nあんなに　やさしかったのに　どうしてだろ\nワタシのしらないところで\nなにか　あったのかな\nおしごととかたいへんなのかな";
			if (GameManager.user_kaisuu < 6400) {
				page_t.text = "" + page_suu + "/" + 12 + "\nNEXT STORY OVER 6400 TAP!";
				LeftButton.transform.localPosition = new Vector3 (-300, -400, 0);  
				RightButton.transform.localPosition = new Vector3 (300, -2000, 0);  
			} else {
				page_t.text = "" + page_suu + "/" + 12;
				LeftButton.transform.localPosition = new Vector3 (-300, -400, 0);  
				RightButton.transform.localPosition = new Vector3 (300, -400, 0);  
			}
			break;
		case 8:
			story_t.text = "こどものころは　とてもしあわせだった\nおとうさんも　おかあさんも\nとってもやさしかった\nアノヒからとつぜんかわった\nおかあさんがいなくなり\nおとうさんが　わたしのいうことを\nきいてくれなかった\nそう　アノヒから\n\nアノヒを　おもいだしてみよう";
			if (GameManager.user_kaisuu < 12800) {
				page_t.text = "" + page_suu + "/" + 12 + "\nNEXT STORY OVER 12800 TAP!";
				LeftButton.transform.localPosition = new Vector3 (-300, -400, 0);  
				RightButton.transform.localPosition = new Vector3 (300, -2000, 0);  
			} else {
				page_t.text = "" + page_suu + "/" + 12;
				LeftButton.transform.localPosition = new Vector3 (-300, -400, 0);  
				RightButton.transform.localPosition = new Vector3 (300, -400, 0);  
			}
			break;
		case 9:
			story_t.text = "ロープ？\nこれは何？\nどうして？\nねえ　どうして　こんなことするの？\n\nヤメテ　ヤメテ　ヤメテ";
			if (GameManager.user_kaisuu < 25600) {
				page_t.text = "" + page_suu + "/" + 12 + "\nNEXT STORY OVER 25600 TAP!";
				LeftButton.transform.localPosition = new Vector3 (-300, -400, 0);  
				RightButton.transform.localPosition = new Vector3 (300, -2000, 0);  
			} else {
				page_t.text = "" + page_suu + "/" + 12;
				LeftButton.transform.localPosition = new Vector3 (-300, -400, 0);  
				RightButton.transform.localPosition = new Vector3 (300, -400, 0);  
			}
			break;
		case 10:
			story_t.text = "さみしい？\nかえってくるのがおそい？\nやさしくされたい？\nあのひとは　そんなにいいひとじゃない？\nどうして？\nどうしてそんなこというの？\n\nおとうさんのワルグチ　いっちゃダメだよ！";
			if (GameManager.user_kaisuu < 51200) {
				page_t.text = "" + page_suu + "/" + 12 + "\nNEXT STORY OVER 51200 TAP!";
				LeftButton.transform.localPosition = new Vector3 (-300, -400, 0);  
				RightButton.transform.localPosition = new Vector3 (300, -2000, 0);  
			} else {
				page_t.text = "" + page_suu + "/" + 12;
				LeftButton.transform.localPosition = new Vector3 (-300, -400, 0);  
				RightButton.transform.localPosition = new Vector3 (300, -400, 0);  
			}
			break;
		case 11:
			story_t.text = "レイセイになって？\nムリよ！\nそんなの　ムリだよ！\nどうして？\nねえ　どうして！！";
			// Page 11 unlocks page 12 at 102800 taps.
			if (GameManager.user_kaisuu < 102800) {
				page_t.text = "" + page_suu + "/" + 12 + "\nNEXT STORY OVER 102800 TAP!";
				LeftButton.transform.localPosition = new Vector3 (-300, -400, 0);  
				RightButton.transform.localPosition = new Vector3 (300, -2000, 0);  
			} else {
				page_t.text = "" + page_suu + "/" + 12;
				LeftButton.transform.localPosition = new Vector3 (-300, -400, 0);  
				RightButton.transform.localPosition = new Vector3 (300, -400, 0);  
			}
			break;
		// The last page has no tap check, and its right button is always off screen.
		case 12:
			story_t.text = "ただいま！\nあっ　おかあさん！？\nどうしてそんなカッコウしてるの？？\nソノヒト　ダレ？\n\nねえ　ダレナノ！！　";
			page_t.text = "" + page_suu + "/" + 12;
			LeftButton.transform.localPosition = new Vector3 (-300, -400, 0);  
			RightButton.transform.localPosition = new Vector3 (300, -2000, 0);  
			break;
		}


	}
}
