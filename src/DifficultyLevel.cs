/*
 * Stores the chosen difficulty under the "Dflevel" preference as 1 (easy), 2 (medium) or 3 (hard),
 * then swaps the difficulty panel for the game mode panel.
 */
using UnityEngine;

public class DifficultyLevel : MonoBehaviour {
	public GameObject GameModePanel;
	public GameObject MainManuePanel;
	public GameObject DifficultyPanel;
	void Start () {
	
	}
	
	void Update () {
	
	}
	public void EasyButtonAction(){
		PlayerPrefs.SetInt ("Dflevel", 1);
		DifficultyPanel.SetActive (false);
		GameModePanel.SetActive(true);
	}
	public void MediamButtonAction(){
		PlayerPrefs.SetInt ("Dflevel", 2);
		DifficultyPanel.SetActive (false);
		GameModePanel.SetActive(true);
	}
	public void HardButtonAction(){
		PlayerPrefs.SetInt ("Dflevel", 3);
		DifficultyPanel.SetActive (false);
		GameModePanel.SetActive(true);
	}
	/// <summary>
	/// Leaves "Dflevel" unchanged, so an earlier choice persists.
	/// </summary>
	public void BackTOMain(){
		DifficultyPanel.SetActive (false);
		MainManuePanel.SetActive (true);
	}
}
