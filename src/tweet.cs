/*
 * Builds a share message from the prize code sayonara.hit_f and the balance
 * GameManager.user_money. It then plays a sound through SoundManager and opens the Twitter web
 * intent with the URL-escaped message. The message is kept in the field ss. If hit_f matches no
 * case, the previous message is reused, or an empty one on the first call.
 */
using UnityEngine;
using UnityEngine.UI;

public class tweet : MonoBehaviour {
	string ss;
	public GameObject SoundManager;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void ShareLottery(){
		
		// Codes run from lowest to highest prize: 1 is 7th prize and 6 is 2nd prize. Codes 7 to 9
		// are the first-prize kinds: wrong group, adjacent number, then first prize itself.
		switch (sayonara.hit_f) {
		case 1:
			// A negative balance is worded as debt and any other as money on hand. The number
			// keeps its sign, so a balance of -500 reads as debt -500G.
			if (GameManager.user_money < 0) {
				ss="7等300ゴールド当たったよ！　現在借金"+GameManager.user_money+"G　1等4億当てて借金一括返済！　#運試しアプリ　http://lottery-app.example/app";
			} else {
				ss="7等300ゴールド当たったよ！　現在持金"+GameManager.user_money+"G　1等4億当てて借金一括返済！　#運試しアプリ　http://lottery-app.example/app";
			}
			break;
		case 2:
			if (GameManager.user_money < 0) {
				ss="6等2000ゴールドが当たったよ！　現在借金"+GameManager.user_money+"G　1等4億当てて借金一括返済！　#運試しアプリ　http://lottery-app.example/app";
			} else {
				ss="6等2000ゴールドが当たったよ！　現在持金"+GameManager.user_money+"G　1等4億当てて借金一括返済！　#運試しアプリ　http://lottery-app.example/app";
			}
			break;
		case 3:
			if (GameManager.user_money < 0) {
				ss="5等10000ゴールドが当たったよ！　現在借金"+GameManager.user_money+"G　1等4億当てて借金一括返済！　#運試しアプリ　http://lottery-app.example/app";
			} else {
				ss="5等10000ゴールドが当たったよ！　現在持金"+GameManager.user_money+"G　1等4億当てて借金一括返済！　#運試しアプリ　http://lottery-app.example/app";
			}
			break;
		case 4:
			if (GameManager.user_money < 0) {
				ss="4等100000ゴールドが当たったよ！　現在借金"+GameManager.user_money+"G　1等4億当てて借金一括返済！　#運試しアプリ　http://lottery-app.example/app";
			} else {
				ss="4等100000ゴールドが当たったよ！　現在持金"+GameManager.user_money+"G　1等4億当てて借金一括返済！　#運試しアプリ　http://lottery-app.example/app";
			}
			break;
		case 5:
			if (GameManager.user_money < 0) {
				ss="3等1000000ゴールドが当たったよ！　現在借金"+GameManager.user_money+"G　1等4億当てて借金一括返済！　#運試しアプリ　http://lottery-app.example/app";
			} else {
				ss="3等1000000ゴールドが当たったよ！　現在持金"+GameManager.user_money+"G　1等4億当てて借金一括返済！　#運試しアプリ　http://lottery-app.example/app";
			}
			break;
		case 6:
			if (GameManager.user_money < 0) {
				ss="2等10000000ゴールドが当たったよ！　現在借金"+GameManager.user_money+"G　1等4億当てて借金一括返済！　#運試しアプリ　http://lottery-app.example/app";
			} else {
				ss="2等10000000ゴールドが当たったよ！　現在持金"+GameManager.user_money+"G　1等4億当てて借金一括返済！　#運試しアプリ　http://lottery-app.example/app";
			}
			break;
		case 7:
			if (GameManager.user_money < 0) {
				ss="1等組違い100000ゴールドが当たったよ！　現在借金"+GameManager.user_money+"G　1等4億当てて借金一括返済！　#運試しアプリ　http://lottery-app.example/app";
			} else {
				ss="1等組違い100000ゴールドが当たったよ！　現在持金"+GameManager.user_money+"G　1等4億当てて借金一括返済！　#運試しアプリ　http://lottery-app.example/app";
			}
			break;
		case 8:
			if (GameManager.user_money < 0) {
				ss="1等前後賞100000000えんが当たったよ！　現在借金"+GameManager.user_money+"G　1等4億当てて借金一括返済！　#運試しアプリ　http://lottery-app.example/app";
			} else {
				ss="1等前後賞100000000えんが当たったよ！　現在持金"+GameManager.user_money+"G　1等4億当てて借金一括返済！　#運試しアプリ　http://lottery-app.example/app";
			}
			break;
		case 9:
			if (GameManager.user_money < 0) {
				ss="1等400000000ゴールドが当たったよ！　現在借金"+GameManager.user_money+"G　1等4億当てて借金一括返済！　#運試しアプリ　http://lottery-app.example/app";
			} else {
				ss="1等400000000ゴールドが当たったよ！　現在持金"+GameManager.user_money+"G　1等4億当てて借金一括返済！　#運試しアプリ　http://lottery-app.example/app";
			}
			break;
		}
		SoundManager.SendMessage("sound_on");
		// Prefixing "" turns a still-null ss into an empty string. EscapeURL encodes the Japanese
		// text, spaces and '#', so the hashtag stays inside the text parameter.
		Application.OpenURL ("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL ("" + ss));
	}
}
