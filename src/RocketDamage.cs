using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Spends a stocked rocket on the saucer; a hit costs it a life and adds a third of its full timer.
/// </summary>
public class RocketDamage : MonoBehaviour {
	public GameObject rocketPref;					// Ссылка на ракету
	public GameObject RocketExplode;				// Ссылка на взрыв ракеты
	public GameObject fingers_code_obj;				// Ссылка на объект ParentUFO для дальнейшего обращения к его скриптам
	public GameObject pirat;						// Ссылка на анимацию пирата для включения перед запуском ракеты
	private fingers_code fin_code;					// Переменная для работы с скриптом fingers_code, скрипт находится на ParentUFO;
	private float rockettimer;						// Время между нажатием кнопки и запуском ракеты
	public bool instantRocket;						// Флаг нажатия кнопки запуска ракеты
	public bool interectable;						// Выключения кнопки
	public GameObject button;						// кнопка для запуска ракеты
	public int rdCount;								// Кол-во ракет в наличии
	private fingers_code main_script;				// Определения второго скрипта для работы

	void Awake(){
	}

	void Start() {
		fingers_code_obj = GameObject.Find("ParentUFO");
		main_script = fingers_code_obj.GetComponent<fingers_code>();
		rockettimer = 0;							// Обнуление времени между запуском ракеты
		interectable = true;
		// PlayerPrefs.GetInt returns 0 for a missing key, so a first run lands in the branch below
		// and is granted one rocket.
		rdCount = PlayerPrefs.GetInt("rdCount");	// Получение данных из базы данных (кол-во ракет в наличии)
		if (rdCount <= 0){
			rdCount = 1;
			PlayerPrefs.SetInt("rdCount", rdCount);
		}
	}

	void FixedUpdate() {
		rockettimer = rockettimer + Time.deltaTime;
		
		if(main_script.StartGame == false)			// Если ещё не произошло нажатие "Старт" игры, тогда:
		{
			// Before the start the count is reread each step, so stock bought elsewhere shows up
			// when play begins.
			rdCount = PlayerPrefs.GetInt("rdCount");
			button.GetComponent<Button>().interactable = false;
		}
		else if(main_script.StartGame == true)		// когда игра началась:
		{
			// A launch needs the press, at least 1 second since the last launch, no saucer movie,
			// and a rocket in stock.
			if(instantRocket == true && rockettimer >= 1f && main_script.ufo_movie == false && interectable == true && rdCount > 0)
			{
				instantRocket = false;				// Подготовка к следующему запуску ракеты
				rdCount -= 1;						// Вычитывание ракеты из наличия
				PlayerPrefs.SetInt("rdCount", rdCount);	// Запись в базу данных		
				StartCoroutine(Rocket_launch());	// запуск ракеты (корутину)
				rockettimer = 0;					// обнуление таймера
			}else if(rdCount <=0 || main_script.ufo_movie == true || instantRocket == true || rockettimer < 1.5f){
				button.GetComponent<Button>().interactable = false;
			}else{
				button.GetComponent<Button>().interactable = true;
			}
		}
		if(GameObject.FindWithTag("rocketDamage") != null){		// Попадение ракеты по НЛО
			// The hit is detected by exact float equality with this spot, so the rocket must come
			// to rest at exactly (-0.07, 3.07).
			if(GameObject.FindWithTag("rocketDamage").transform.position.x == -0.07F){
				if(GameObject.FindWithTag("rocketDamage").transform.position.y == 3.07F){
					Destroy(GameObject.FindWithTag("rocketDamage"));		// Уничтожение ракеты
					main_script.ufo_lives -= 1;								// Отнимание жизни
					// Example: with ufo_timer_all 30 and ufo_timer 10, the timer becomes 20.
					main_script.ufo_timer += (main_script.ufo_timer_all/3);	// добавление времени жизни
					// Points scale with the current series, then the series grows by 3 for the
					// next hit.
					main_script.points += (1*main_script.series);
					main_script.series += 3;
					StartCoroutine(RocketExplode_coroutine());				// Запуск вспышки взрыве и отключение пирата с кнопкой (coroutine)
				}
			}
		}
	}

	/// <summary>
	/// Only raises a flag; the launch itself happens in FixedUpdate once its conditions hold.
	/// </summary>
	public void instantiateRocket() {		// Функция, улавливающая нажатие кнопки
		instantRocket = true; 
	}

	IEnumerator Rocket_launch() {								// Запускаем пирата, отключаем кнопку нажатия и запускаем с задержкой ракету
		pirat.GetComponent<Animator>().enabled = true;
		button.GetComponent<Button>().interactable = false;
		yield return new WaitForSeconds(0.6f);
		Instantiate (rocketPref, new Vector2(1.2f,-4f), Quaternion.identity);
		yield return new WaitForSeconds(0.4f);

	}
	
	IEnumerator RocketExplode_coroutine(){					// взрыв ракеты
		Instantiate (RocketExplode, new Vector2(-0.1f,3.4f), Quaternion.identity);
		button.GetComponent<Button>().interactable = true;
		yield return new WaitForSeconds(0.3f);
		pirat.GetComponent<Animator>().enabled = false;
		yield return new WaitForSeconds(0.9f);
		Destroy(GameObject.FindWithTag("rocket_explosion"));
		
	}
}
