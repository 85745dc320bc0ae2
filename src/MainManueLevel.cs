/*
 * Drives the main menu. Every frame it reads the "Sound" and "Music" preferences, sets the global
 * volume, starts or stops the menu music, and shows the matching on/off toggle buttons. The button
 * actions only write the preferences and flip the buttons, and Update then applies the new values.
 * PlayAction opens the difficulty panel and shows a Unity ad through the AdsScript singleton.
 */
using UnityEngine;

public class MainManueLevel : MonoBehaviour
{
	public GameObject DifficultyPanel;
	public GameObject MainManuepanel;
	public GameObject SoundonButton;
	public GameObject SoundoffButton;
	public GameObject MusiconButton;
	public GameObject MusicOffButton;
	public AudioSource MainManueMusic;
	/// <summary>
	/// Repeats the Update logic so that the buttons and audio already match the stored preferences
	/// on the first frame.
	/// </summary>
	void Start () {
		if (PlayerPrefs.GetInt("Sound") == 1) {
			SoundoffButton.SetActive (true);
			SoundonButton.SetActive (false);
			AudioListener.volume = 0;
		} else if (PlayerPrefs.GetInt ("Sound") == 0) {
			SoundoffButton.SetActive (false);
			SoundonButton.SetActive (true);
			AudioListener.volume = 1;
		}

		// With Sound 1 and Music 0 neither branch runs, so the music keeps its current state, but
		// the volume is already 0.
		if (PlayerPrefs.GetInt ("Music") == 0 && PlayerPrefs.GetInt ("Sound") == 0) {
			if(MainManueMusic.isPlaying == false)
			{
				MainManueMusic.Play();
			}
			MusiconButton.SetActive (true);
			MusicOffButton.SetActive (false);
		} else if (PlayerPrefs.GetInt ("Music") == 1) {
			if(MainManueMusic.isPlaying == true)
			{
				MainManueMusic.Stop();
			}
			MusiconButton.SetActive (false);
			MusicOffButton.SetActive (true);
		}
	}
	
	void Update () {
		if (PlayerPrefs.GetInt("Sound") == 1) {
			SoundoffButton.SetActive (true);
			SoundonButton.SetActive (false);
			AudioListener.volume = 0;
		} else if (PlayerPrefs.GetInt ("Sound") == 0) {
			SoundoffButton.SetActive (false);
			SoundonButton.SetActive (true);
			AudioListener.volume = 1;
		}
		

		if (PlayerPrefs.GetInt ("Music") == 0 && PlayerPrefs.GetInt ("Sound") == 0) {
			if(MainManueMusic.isPlaying == false)
			{
				MainManueMusic.Play();
			}
			MusiconButton.SetActive (true);
			MusicOffButton.SetActive (false);
		} else if (PlayerPrefs.GetInt ("Music") == 1) {
			if(MainManueMusic.isPlaying == true)
			{
				MainManueMusic.Stop();
			}
			MusiconButton.SetActive (false);
			MusicOffButton.SetActive (true);
		}
	}
	public void PlayAction(){
		DifficultyPanel.SetActive (true);
		MainManuepanel.SetActive (false);
		// Relies on an AdsScript in the scene; AdsScriptIns returns null when none exists.
		AdsScript.AdsScriptIns._ADUnityShow ();
	}
	/// <summary>
	/// Writes 1, which Update treats as muted, so the off button is the one shown.
	/// </summary>
	public void SoundOnAction(){
		SoundoffButton.SetActive (true);
		SoundonButton.SetActive (false);
		PlayerPrefs.SetInt ("Sound", 1);
	}
	public void SoundOffAction(){
		SoundoffButton.SetActive (false);
		SoundonButton.SetActive (true);
		PlayerPrefs.SetInt ("Sound", 0);
	}
	/// <summary>
	/// Writes 1, which Update uses to stop the menu music.
	/// </summary>
	public void MusicOnAction(){
		MusiconButton.SetActive (false);
		MusicOffButton.SetActive (true);
		PlayerPrefs.SetInt ("Music",1);
	}
	public void MusicOffAction(){
		MusiconButton.SetActive (true);
		MusicOffButton.SetActive (false);
		PlayerPrefs.SetInt ("Music",0);
	}
	public void MoreGameLink(){
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
	public void RateUsURL(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.examplestudio.ShootGoalFlickFootball");
	}
	public void PrivacyPolicyClikc(){
		Application.OpenURL ("https://examplestudio.example/privacy-policy");
	}
}
