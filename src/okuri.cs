using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Story page button. Its tag decides the direction.
/// </summary>
public class okuri : MonoBehaviour {
	public 	GameObject	StoryManagerObject;
	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Tags other than next, back and modoru do nothing.
	/// </summary>
	public void ChangePage(){
		if(this.tag == "next"){
			story.page_suu++;
		}else if(this.tag == "back"){
			story.page_suu--;
		}else if(this.tag == "modoru"){
			story.page_suu = 0;
		}
	}
}
