/*
 * Applies the "Sound" and "Music" preferences every frame. A Sound value of 1 mutes all audio, and
 * the gameplay music plays only when both values are 0.
 */
using UnityEngine;

public class GamePlaySoundontroller : MonoBehaviour {
	public AudioSource GamePlayMusic;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.GetInt("Sound") == 1) {
			AudioListener.volume = 0;
		} else if (PlayerPrefs.GetInt ("Sound") == 0) {
			AudioListener.volume = 1;
		}
		

		// An unset preference reads as 0, so on a first run audio is at full volume and the music
		// plays.
		if (PlayerPrefs.GetInt ("Music") == 0 && PlayerPrefs.GetInt ("Sound") == 0) {
			if(GamePlayMusic.isPlaying == false)
			{
				GamePlayMusic.Play();
			}
		} else if (PlayerPrefs.GetInt ("Music") == 1) {
			if(GamePlayMusic.isPlaying == true)
			{
				GamePlayMusic.Stop();
			}
		}
	}
}
