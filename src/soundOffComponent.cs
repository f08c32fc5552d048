using UnityEngine;

/// <summary>
/// Sound is muted only when the stored "soundOff" is 1. Any other value, including a missing key,
/// leaves sound on.
/// </summary>
public class soundOffComponent : MonoBehaviour
{

	public int soundOff;
	public GameObject soundON;
	public GameObject soundOFF;

	void Start ()
	{
		//getting actual data about playerprefs sound
		soundOff = PlayerPrefs.GetInt ("soundOff");
		//if sound 0 (default value) we should make him working. DEFAULT SOUND POSITION - ON!
		if (soundOff != 1) {
			AudioListener.volume = 1;
			soundOff = 0;
			soundOFF.SetActive (true);
			soundON.SetActive (false);
		}
		//if 1 - off
		else if (soundOff == 1) {
			AudioListener.volume = 0;
			soundOFF.SetActive (false);
			soundON.SetActive (true);
		}
	}

	void Update ()
	{
	}

	/// <summary>
	/// Flips mute, stores the new state and switches the buttons. soundON is visible while muted,
	/// soundOFF while playing.
	/// </summary>
	public void soundSettings ()
	{
		//if 1 - off
		if (soundOff == 0) {
			PlayerPrefs.SetInt ("soundOff", 1);

			AudioListener.volume = 0;
			soundOff = 1;
			soundOFF.SetActive (false);
			soundON.SetActive (true);
		}
		//if 0 - on
		else {
			PlayerPrefs.SetInt ("soundOff", 0);
			soundOff = 0;

			AudioListener.volume = 1;
			soundOFF.SetActive (true);
			soundON.SetActive (false);
		}
	}
}
