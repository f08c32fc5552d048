/*
 * Fills the training dialog texts according to the saved language. ENG sets the pirate line and
 * the first mor line, and RUS sets the same two in Russian. Any other value leaves the texts from
 * the scene unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class trainingScript : MonoBehaviour
{
	string language;
	public Text dialog_mor1;
	public Text dialog_mor2;
	public Text dialog_mor3;
	public Text dialog_pirate1;

	void Start ()
	{
		language = PlayerPrefs.GetString ("language");
		if (language == "ENG") {
			dialog_pirate1.text = "YOHOHOHO";
			dialog_mor1.text = "YOHOHOHO?????";

		} else if (language == "RUS") {
			dialog_mor1.text = "Капитан, пришельцы уже близко! Они хотят захватить нашу планету, что нам делать!?";
			dialog_pirate1.text = "Спокойно Юнга, мы дадим им бой! Но перед этим нам нужно потренироваться! Якорь мне в селезенку!!!";
		}
	}

	void Update ()
	{
	}
}
