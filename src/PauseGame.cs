/*
 * Freezes game time while paused by writing Time.timeScale 0 every frame; after unpausing it
 * writes 1 only once, so other code may change timeScale later without being overwritten.
 */
using UnityEngine;
using UnityEngine.UI;

public class PauseGame : MonoBehaviour
{
    public bool ispaused;
    public bool timeScaleDone;
    public GameObject pausePanel;

   


	void Awake ()
    {

	}

    void Start()
    {

    }
	void Update ()
    {
   

        if (ispaused)
        {
            Time.timeScale = 0f;
            timeScaleDone = false;
        }
	    else
        {
            if(!timeScaleDone)
            {
            timeScaleDone = true;
            Time.timeScale = 1f;
            }
        }

	}
    public void pauseGame()
    {
        ispaused = true;
        pausePanel.SetActive(true);
    }

    public void UnpauseGame()
    {
        ispaused = false;
        pausePanel.SetActive(false);
    }


}
