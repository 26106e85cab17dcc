/*
 * Plays one-shot sound effects through a static handle that Awake sets. Every static play method
 * routes through playSound on that instance, so a GzSound must have awakened before any of them is
 * called; the last one to awaken is the one used.
 */
using UnityEngine;

public class GzSound : MonoBehaviour {
	private static GzSound instance;

	public AudioClip createAudio;
	public AudioClip comboAudio;
	public AudioClip addCoin;

	public AudioListener listener;
	public AudioSource asource;

	public static GzSound Instance(){
		return instance;
	}

	void Awake(){
		instance = this;
		asource = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	/**
	 * 生产音效
	 * 
	 */
	public static void playCreateAudio(){
		instance.playSound (instance.createAudio);
	}


	public void playSound(AudioClip ac){
		// PlayOneShot lets a new clip overlap clips that are still playing.
		asource.PlayOneShot (ac);
	}
	public static void playComboAudio(){
		instance.playSound (instance.comboAudio);
	}

	/**
	 * 播放添加金币音效
	 * 
	 */
	public static void playAddCoinAudio(){
		instance.playSound (instance.addCoin);
	}



}
