using UnityEngine;

/// <summary>
/// On first launch the missing "firstload" key reads as 0, which sends the player to the languages
/// scene once. Later launches go to the menu.
/// </summary>
public class loading_null : MonoBehaviour
{
	public int firstload = 1;

	void Start ()
	{
		//firstload 1  - starts main menu, 0 - starts languages scene
		firstload = PlayerPrefs.GetInt ("firstload");
		if (firstload == 1) {
			Application.LoadLevelAsync ("main_menu");
		} else if (firstload == 0) {
			// Stored before the scene switch, so later launches skip the languages scene.
			PlayerPrefs.SetInt ("firstload", 1);
			//setting sound on for all systems
			PlayerPrefs.SetInt ("soundOFF", 1);
			//setting default variable for levels system
			PlayerPrefs.SetInt ("CurrentLVL", 1);
			Application.LoadLevelAsync ("languages");
		}
	}
}
