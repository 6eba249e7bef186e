/*
 * Fills nine labels once at start with the hit counts kept in GameManager.atari1 to atari9. Update
 * does nothing, so the labels do not change while this object lives.
 */
using UnityEngine;
using UnityEngine.UI;

public class ResultHistory : MonoBehaviour {
	public Text rireki1_t;
	public Text rireki2_t;
	public Text rireki3_t;
	public Text rireki4_t;
	public Text rireki5_t;
	public Text rireki6_t;
	public Text rireki7_t;
	public Text rireki8_t;
	public Text rireki9_t;
	// Use this for initialization
	void Start () {
		rireki1_t.text = "NO.1：1等："+GameManager.atari1+"　HIT!";
		rireki2_t.text = "NO.2：2等："+GameManager.atari2+"　HIT!";
		rireki3_t.text = "NO.3：3等："+GameManager.atari3+"　HIT!";
		rireki4_t.text = "NO.4：4等："+GameManager.atari4+"　HIT!";
		rireki5_t.text = "NO.5：5等："+GameManager.atari5+"　HIT!";
		rireki6_t.text = "NO.6：6等："+GameManager.atari6+"　HIT!";
		rireki7_t.text = "NO.7：7等："+GameManager.atari7+"　HIT!";
		// atari8 and atari9 count the two first-prize side prizes, not ranks 8 and 9.
		rireki8_t.text = "NO.1ZENGO：1等前後賞："+GameManager.atari8+"　HIT!";
		rireki9_t.text = "NO.1KUMITIGAI：1等組違い："+GameManager.atari9+"　HIT!"; 
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
