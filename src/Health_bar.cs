/*
 * Mirrors the UFO's current lives onto a slider each frame, with maxValue kept equal to its
 * maximum lives so the bar shows the share remaining.
 */
using UnityEngine;
using UnityEngine.UI;

public class Health_bar : MonoBehaviour
{

    public Slider healthSlider;
    public GameObject fingers_code_obj;

    void Start()
    {
        fingers_code_obj = GameObject.Find("ParentUFO");

        healthSlider.value = fingers_code_obj.GetComponent<fingers_code>().ufo_lives;
    }

    void Update()
    {


        healthSlider.value = fingers_code_obj.GetComponent<fingers_code>().ufo_lives;
        healthSlider.maxValue = fingers_code_obj.GetComponent<fingers_code>().ufo_lives_MAX;
    }
}
