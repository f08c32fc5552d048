/*
 * Mirrors the UFO's remaining timer onto a slider each frame, resetting maxValue to the full timer
 * so the bar shows the share of time left.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnergyBar : MonoBehaviour
{
    public Slider energySlider;
    public GameObject fingers_code_obj;

    void Start()
    {
        fingers_code_obj = GameObject.Find("ParentUFO");

        energySlider.value = fingers_code_obj.GetComponent<fingers_code>().ufo_timer_all;
    }

    void Update()
    {
        energySlider.value = fingers_code_obj.GetComponent<fingers_code>().ufo_timer;
        energySlider.maxValue = fingers_code_obj.GetComponent<fingers_code>().ufo_timer_all;
    }
}
