/*
 * Spends one stored charge to thin four cloud sprites for a few seconds when the player asks for
 * it during a game. CloudsDisable only records the request. Each frame, Update decides whether to
 * honour it; if so, it saves the reduced count to PlayerPrefs under "clCount" and starts
 * cloudsFade. Update also enables or greys out the UI button. The StartGame flag on the
 * fingers_code component of ParentUFO gates all of this, and cloudsTimer keeps a new fade from
 * starting before the last one has run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CloudsOpacity : MonoBehaviour
{
    public Transform cloud1;
    public Transform cloud2;
    public Transform cloud3;
    public Transform cloud4;
    public GameObject fingers_code_obj;
    public bool interectable;
    public GameObject button;
    /// <summary>
    /// Remaining charges, written back to PlayerPrefs right after each use so the count persists
    /// between sessions.
    /// </summary>
    public int clCount;
    private fingers_code main_script;
    /// <summary>
    /// Pending request set through CloudsDisable and cleared only when a fade really starts, so a
    /// press made while the game hasn't started, no charges remain or the timer is low stays
    /// pending until all conditions hold.
    /// </summary>
    public bool isCloud;
    /// <summary>
    /// Seconds since the last fade began; a new one needs more than 5, and the fade itself takes
    /// 4.8 seconds (eight 0.1 s steps plus a 4 s hold), so it ends before the next may start.
    /// </summary>
    public float cloudsTimer;

    void Start()
    {

        // Starting at 5 means the first frame's deltaTime already lifts it past the threshold, so
        // a charge can be spent straight away.
        cloudsTimer = 5f;
        isCloud = false;
        fingers_code_obj = GameObject.Find("ParentUFO");
        main_script = fingers_code_obj.GetComponent<fingers_code>();
        interectable = true;
        // GetInt gives 0 for a key never written; the check below also turns a negative stored
        // count into 0 and saves it.
        clCount = PlayerPrefs.GetInt("clCount");
        if (clCount <= 0)
        {
            clCount = 0;
            PlayerPrefs.SetInt("clCount", clCount);

        }
    }


    void Update()
    {
        cloudsTimer += Time.deltaTime;

        if (main_script.StartGame == false)
        {
            // Before the game starts the count is reread every frame, so a value stored elsewhere
            // shows up, and the button stays disabled.
            clCount = PlayerPrefs.GetInt("clCount");
            button.GetComponent<Button>().interactable = false;

        }

        else if (main_script.StartGame == true)
        {
            // Example: clCount 2, a pending press and cloudsTimer 6.3 give clCount 1 saved, the
            // fade started and the timer reset to 0, which disables the button from the next
            // frame.
            if (interectable && clCount >0 && isCloud &&cloudsTimer >5f)
            {
                isCloud = false;
                clCount--;
                PlayerPrefs.SetInt("clCount", clCount);
                StartCoroutine(cloudsFade());
                
            
                cloudsTimer = 0f;

            }
            
            else if(clCount<=0 || cloudsTimer <= 5f)
            {
                button.GetComponent<Button>().interactable = false;
            }
            else
            {
                button.GetComponent<Button>().interactable = true;

            }
        }

    }

    /// <summary>
    /// Alpha steps down from 0.9 to 0.5 every 0.1 s, holds at half for 4 s, then steps back up to
    /// fully opaque; the colour stays white so only transparency changes. WaitForSeconds uses
    /// scaled time, so a timeScale of 0 freezes the fade partway.
    /// </summary>
    IEnumerator cloudsFade()
    {
        cloud1.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.9f);
        cloud2.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.9f);
        cloud3.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.9f);
        cloud4.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.9f);
        yield return new WaitForSeconds(0.1f);
        cloud1.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.8f);
        cloud2.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.8f);
        cloud3.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.8f);
        cloud4.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.8f);
        yield return new WaitForSeconds(0.1f);
        cloud1.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.7f);
        cloud2.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.7f);
        cloud3.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.7f);
        cloud4.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.7f);
        yield return new WaitForSeconds(0.1f);
        cloud1.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.6f);
        cloud2.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.6f);
        cloud3.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.6f);
        cloud4.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.6f);
        yield return new WaitForSeconds(0.1f);
        cloud1.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.5f);
        cloud2.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.5f);
        cloud3.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.5f);
        cloud4.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.5f);
        yield return new WaitForSeconds(4f);
        cloud1.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.6f);
        cloud2.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.6f);
        cloud3.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.6f);
        cloud4.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.6f);
        yield return new WaitForSeconds(0.1f);
        cloud1.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.7f);
        cloud2.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.7f);
        cloud3.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.7f);
        cloud4.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.7f);
        yield return new WaitForSeconds(0.1f);
        cloud1.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.8f);
        cloud2.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.8f);
        cloud3.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.8f);
        cloud4.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.8f);
        yield return new WaitForSeconds(0.1f);
        cloud1.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.9f);
        cloud2.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.9f);
        cloud3.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.9f);
        cloud4.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.9f);
        yield return new WaitForSeconds(0.1f);
        cloud1.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        cloud2.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        cloud3.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        cloud4.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

    }
    /// <summary>
    /// Button handler; it does no checks itself, leaving the charge, cooldown and game-state tests
    /// to Update.
    /// </summary>
    public void CloudsDisable()
    {
        isCloud = true;
    }
}
