/*
 * Saves the chosen language code to PlayerPrefs, then loads the scene named by the argument.
 */
using UnityEngine;

public class SetLanguage : MonoBehaviour {

	public void loadRUS(string training){
		PlayerPrefs.SetString("language", "RUS");
		Application.LoadLevel(training);
	}
	public void loadENG(string training){
		PlayerPrefs.SetString("language", "ENG");
		Application.LoadLevel(training);
	}
}
