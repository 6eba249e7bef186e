/*
 * Plays short sounds on request. Other scripts call these methods by name through SendMessage on
 * the object holding this script, for example "sound_tap" from sayonara. Each method plays its own
 * clip through PlayOneShot, so sounds can overlap.
 */
using UnityEngine;
using UnityEngine.UI;
public class songmg : MonoBehaviour {
	public	AudioClip	audioClip1;
	public	AudioClip	audioClip2;
	public	AudioClip	audioClip3;
	public	AudioClip	audioClip4;
	public	AudioClip	audioClip5;
	public	AudioClip	audioClip6;
	public	AudioClip	audioClip7;
	private	AudioSource audioSource1;
	private	AudioSource audioSource2;
	private	AudioSource audioSource3;
	private	AudioSource audioSource4;
	private	AudioSource audioSource5;
	private	AudioSource audioSource6;
	private	AudioSource audioSource7;
	// Use this for initialization
	void Start () {
		// GetComponent returns the same AudioSource each time, so all seven fields refer to one
		// component; what plays is set by the clip passed to PlayOneShot, not by .clip.
		audioSource1 = gameObject.GetComponent<AudioSource>();
		audioSource1.clip = audioClip1;
		audioSource2 = gameObject.GetComponent<AudioSource>();
		audioSource2.clip = audioClip2;
		audioSource3 = gameObject.GetComponent<AudioSource>();
		audioSource3.clip = audioClip3;
		audioSource4 = gameObject.GetComponent<AudioSource>();
		audioSource4.clip = audioClip4;
		audioSource5 = gameObject.GetComponent<AudioSource>();
		audioSource5.clip = audioClip5;
		audioSource6 = gameObject.GetComponent<AudioSource>();
		audioSource6.clip = audioClip6;
		audioSource7 = gameObject.GetComponent<AudioSource>();
		audioSource7.clip = audioClip7;
	}

	// Update is called once per frame
	void Update () {
	}

	public void sound_on(){
		audioSource1.PlayOneShot( audioClip1 );
	}
	public void sound_kuso(){
		audioSource2.PlayOneShot( audioClip2 );
	}
	public void sound_atari2(){
		audioSource3.PlayOneShot( audioClip3 );
	}
	public void sound_atari3(){
		audioSource4.PlayOneShot( audioClip4 );
	}
	public void sound_end(){
		audioSource5.PlayOneShot( audioClip5 );
	}
	public void sound_tap(){
		audioSource6.PlayOneShot( audioClip6 );
	}
	public void sound_iya(){
		audioSource7.PlayOneShot( audioClip7 );
	}
}
