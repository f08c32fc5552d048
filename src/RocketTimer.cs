using UnityEngine;
using System.Collections;
using UnityEngine.UI;


/// <summary>
/// Same flow as RocketDamage with its own "rtCount" stock, but a hit resets the saucer timer
/// instead of adding to it.
/// </summary>
public class RocketTimer : MonoBehaviour {
	
	public GameObject rocketPref;					// Ссылка на ракету
	public GameObject RocketExplode;				// Ссылка на взрыв ракеты
	public GameObject fingers_code_obj;				// Ссылка на объект ParentUFO для дальнейшего обращения к его скриптам
	public GameObject pirat;						// Ссылка на анимацию пирата для включения перед запуском ракеты
	private fingers_code fin_code;					// Переменная для работы с скриптом fingers_code, скрипт находится на ParentUFO;
	private float rockettimer;						// Время между нажатием кнопки и запуском ракеты
	public bool instantRocket;						// Флаг нажатия кнопки запуска ракеты
	public bool interectable;						// Выключения кнопки
	public GameObject button;						// кнопка для запуска ракеты
	public int rtCount;								// Кол-во ракет в наличии
	private fingers_code main_script;				// Определения второго скрипта для работы

	void Awake(){
	}
	
	void Start() {
		fingers_code_obj = GameObject.Find("ParentUFO");
		main_script = fingers_code_obj.GetComponent<fingers_code>();
		rockettimer = 0;							// Обнуление времени между запуском ракеты
		interectable = true;
		// Unlike RocketDamage, a zero or missing count is kept, so the button stays disabled until
		// rockets are stocked.
		rtCount = PlayerPrefs.GetInt("rtCount");		// Получение данных из базы данных (кол-во ракет в наличии)
	}
	
	void FixedUpdate() {
		rockettimer = rockettimer + Time.deltaTime;
		
		if(main_script.StartGame == false)			// Если ещё не произошло нажатие "Старт" игры, тогда:
		{
			rtCount = PlayerPrefs.GetInt("rtCount");
			button.GetComponent<Button>().interactable = false;
		}
		else if(main_script.StartGame == true)		// когда игра началась:
		{
			// Needs the press, at least 1 second since the last launch, no saucer movie, and a
			// rocket in stock.
			if(instantRocket == true && rockettimer >= 1f && main_script.ufo_movie == false && interectable == true && rtCount > 0)
			{
				instantRocket = false;				// Подготовка к следующему запуску ракеты
				rtCount -= 1;						// Вычитывание ракеты из наличия
				PlayerPrefs.SetInt("rtCount", rtCount);	// Запись в базу данных		
				StartCoroutine(Rocket_launch());	// запуск ракеты (корутину)
				rockettimer = 0;					// обнуление таймера
			}else if(rtCount <=0 || main_script.ufo_movie == true || instantRocket == true || rockettimer < 1.5f){
				button.GetComponent<Button>().interactable = false;
			}else{
				button.GetComponent<Button>().interactable = true;
			}
		}
		if(GameObject.FindWithTag("rocketTimer") != null){		// Попадение ракеты по НЛО
			// Detected only when the rocket sits at exactly (-0.07, 3.07), since the floats are
			// compared for equality.
			if(GameObject.FindWithTag("rocketTimer").transform.position.x == -0.07F){
				if(GameObject.FindWithTag("rocketTimer").transform.position.y == 3.07F){
					Destroy(GameObject.FindWithTag("rocketTimer"));		// Уничтожение ракеты
					main_script.ufo_lives -= 1;								// Отнимание жизни
					// Sets rather than adds: the timer goes to its full value plus 2 whatever was
					// left, e.g. 30 gives 32.
					main_script.ufo_timer = main_script.ufo_timer_all + 2;		// добавление времени жизни
					main_script.points += (1*main_script.series);
					main_script.series += 3;
					StartCoroutine(RocketExplode_coroutine());					// Запуск вспышки взрыве и отключение пирата с кнопкой (coroutine)
				}
			}
		}
	}
	
	public void instantiateRocket() {		// Функция, улавливающая нажатие кнопки
		instantRocket = true; 
	}
	
	IEnumerator Rocket_launch() {								// Запускаем пирата, отключаем кнопку нажатия и запускаем с задержкой ракету
		pirat.GetComponent<Animator>().enabled = true;
		button.GetComponent<Button>().interactable = false;
		yield return new WaitForSeconds(0.6f);
		Instantiate (rocketPref, new Vector2(1.2f,-4f), Quaternion.identity);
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
