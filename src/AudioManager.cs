/*
 * Holds inspector-assigned audio sources for background music, decision and button clicks,
 * purchases and candidate voice lines; contains no logic.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour {
	public AudioSource backgroundAudio;
	public AudioSource decisClick;
	public AudioSource ButtonClick;
	public AudioSource MoneyBuy;
	public AudioSource Trump1;
	public AudioSource Trump2;
	public AudioSource Hilary1;
	public AudioSource Hilary2;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
