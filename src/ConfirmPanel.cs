/*
 * Prepares a Nend interstitial ad on startup and resets the confirm panel afterwards. The ad is
 * loaded only on Android or iPhone players. ResetAfterConfirm plays a sound through SoundManager,
 * clears sayonara.wait_f and hides the tweet and kakunin buttons. It then restores the character
 * sprite for the current GameManager.game_mode, clears the message and shows the ad loaded in
 * Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class ConfirmPanel : MonoBehaviour {

		// 公開変数
		public Button ChoiceButton1;		
		public Button ChoiceButton2;		
		public Button ChoiceButton3;		
		public Button ChoiceButton4;		
		public Button ChoiceButton5;		
		public Button ChoiceButton6;		
		public Button ChoiceButton7;
		public Button ChoiceButton8;		
		public Button ChoiceButton9;
		public Button ChoiceButton10;
		public Button TweetButton;
		public Button kakunin;
		public Text MessageText;
		public Image kyara;
		public Sprite normal;
		public Sprite normal2;
		public Sprite normal3;
		public GameObject SoundManager;

		// Use this for initialization
		void Start ()
		{
				// On any other platform, the editor included, nothing is loaded before Show is
				// later called.
				if (Application.platform == RuntimePlatform.Android) {
						NendUnityPlugin.AD.NendAdInterstitial.Instance.Load ("YOUR_ANDROID_NEND_API_KEY", "YOUR_ANDROID_NEND_SPOT_ID");
				} else if (Application.platform == RuntimePlatform.IPhonePlayer) {
						NendUnityPlugin.AD.NendAdInterstitial.Instance.Load ("YOUR_IOS_NEND_API_KEY", "YOUR_IOS_NEND_SPOT_ID");
				}
		}

	
		// Update is called once per frame
		void Update ()
		{

		}

		public void ResetAfterConfirm()
		{
				SoundManager.SendMessage ("sound_on");
				sayonara.wait_f = 0;
				// Moving to -2000,-2000 hides a button by placing it far off screen, so it stays
				// active.
				TweetButton.transform.localPosition = new Vector3 (-2000, -2000, 0);
				kakunin.transform.localPosition = new Vector3 (-2000, -2000, 0);
				// A game_mode other than 0, 1 or 2 leaves the current sprite unchanged.
				if (GameManager.game_mode == 0) {
						kyara.GetComponent<Image> ().sprite = normal;
				} else if (GameManager.game_mode == 1) {
						kyara.GetComponent<Image> ().sprite = normal2;
				} else if (GameManager.game_mode == 2) {
						kyara.GetComponent<Image> ().sprite = normal3;
				}
				MessageText.text = "";
				NendUnityPlugin.AD.NendAdInterstitial.Instance.Show ();
		}

}
