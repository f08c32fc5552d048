using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Limited-use rocket strike. Charges are kept in PlayerPrefs under "rbCount", and a hit costs the
/// UFO one life.
/// </summary>
public class RocketBonus : MonoBehaviour
{

    public GameObject rocketPref;
    public GameObject RocketExplode;
    public GameObject fingers_code_obj;
    public GameObject pirat;
    public bool instantRocket;
    private fingers_code fin_code; //скрипт в котром все относящиеся к тарелкам функции
    private float rockettimer;
    public bool interectable;
    public int rbCount;
    public GameObject button;
    private fingers_code main_script;




    void Awake()
    {

    }

    void Start()
    {

        fingers_code_obj = GameObject.Find("ParentUFO");
        main_script = fingers_code_obj.GetComponent<fingers_code>();
        rockettimer = 0f; //переменная в которую записывается текущее время
        interectable = true; //переменная которая отвечает за то, можно ли нажимать на кнопку
        // A missing key reads as 0, which keeps the button disabled.
        rbCount = PlayerPrefs.GetInt("rbCount");
    }

    void FixedUpdate()
    {
        // Inside FixedUpdate deltaTime returns the fixed step, so the 1.5 s cooldown counts scaled
        // physics steps.
        rockettimer += Time.deltaTime;

        if (main_script.StartGame == false)
        {
            rbCount = PlayerPrefs.GetInt("rbCount");
            button.GetComponent<Button>().interactable = false;

        }

        else if (main_script.StartGame == true)
        {
            if (instantRocket && rockettimer >= 1.5f && !main_script.ufo_movie && interectable && rbCount > 0) //если нажата кнопка, прошло не меньше 1.5с с момента выстрела, тарелка не в движении, мы можем стрелять и есть ракеты
            {
                Debug.Log(pirat.GetComponent<Animator>().enabled);
                instantRocket = false; //накладываем ограничения на стрельбу сразу после нажатия пока не закончится анимация
                rbCount--;
                PlayerPrefs.SetInt("rbCount", rbCount);
                StartCoroutine(Rocket_launch());
                rockettimer = 0f; //обнуляем таймер, чтобы проверить прошло ли 1.5
            }

            else if (rbCount <= 0 || main_script.ufo_movie || instantRocket || rockettimer < 1.5f)     //если ракет нет или тарелка в движении или мы запустили ракету и прошло меньше 1.5 с - кнопка неактивна
            {
                button.GetComponent<Button>().interactable = false;
            }

            else  //иначе кнопка активна
            {
                button.GetComponent<Button>().interactable = true;
            }
        }

        if (GameObject.FindWithTag("rocketBonus") != null) //если прямо сейчас летит ракета
        {
            // The hit registers only when the rocket's position equals (-0.07, 3.07) exactly, so
            // whatever moves it must stop on that point.
            if (GameObject.FindWithTag("rocketBonus").transform.position.x == -0.07f)    //при определённом положении ракеты - ракета попадает в цель
            {
                if (GameObject.FindWithTag("rocketBonus").transform.position.y == 3.07f)
                {

                    Destroy(GameObject.FindWithTag("rocketBonus"));
                    main_script.ufo_lives--;
                    // Adds back a third of the full timer; for example, ufo_timer_all 9 gives +3.
                    main_script.ufo_timer += main_script.ufo_timer_all / 3f;
                    // Points use series before it grows. With series 2 the hit adds 2 points, and
                    // series then becomes 5.
                    main_script.points += 1 * main_script.series;
                    main_script.series += 3;
                    main_script.bonusCounter = 5; //записываем в переменную, чтобы узнать за какую по счёту тарелку дать бонус
                    StartCoroutine(RocketExplode_coroutine());
                }
            }
        }
    }

    public void instantiateRocket()
    {
        // Only queues a launch, which stays pending until all of FixedUpdate's conditions hold.
        instantRocket = true;
    }

    IEnumerator Rocket_launch()
    {
        pirat.GetComponent<Animator>().enabled = true;
        button.GetComponent<Button>().interactable = false;
        yield return new WaitForSeconds(0.6f);
        // The rocket appears 0.6 s after the charge is spent and the pirat animation starts.
        Instantiate(rocketPref, new Vector2(1.2f, -4f), Quaternion.identity);
    }

    IEnumerator RocketExplode_coroutine()
    {
        Instantiate(RocketExplode, new Vector2(-0.1f, 3.4f), Quaternion.identity); //появление частиц при ударе ракеты
        // FixedUpdate sets interactable again on its next step, so this holds only until then.
        button.GetComponent<Button>().interactable = true;
        yield return new WaitForSeconds(0.3f);
        pirat.GetComponent<Animator>().enabled = false;
        yield return new WaitForSeconds(0.9f); //иначе частицы уничтожаются слишком быстро
        // Removes only the first object found with this tag, 1.2 s after the hit.
        Destroy(GameObject.FindWithTag("rocket_explosion"));
    }
}
