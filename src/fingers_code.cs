/*
 * Runs one play session of a saucer-beating game: a three-second countdown, then a chain of
 * saucers whose lives and shot timer get harder with each one, and a game-over screen when a timer
 * runs out. FixedUpdate drives the countdown, spawns the next saucer once ufo_lives reaches zero,
 * slides it in or bobs it, and ticks the timer. ufo_toplace sets the per-saucer numbers,
 * ufo_explosion scores and removes the beaten saucer, and ufo_shoot ends the run, saves totals to
 * PlayerPrefs, shows an ad and opens collected chests. replayLevel resets this shared state to
 * restart without reloading the scene.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class fingers_code : MonoBehaviour
{
	private GameObject[] bombs;
	/// <summary>
	/// Seconds left before the current saucer fires; it falls in FixedUpdate only once the saucer
	/// has settled and while not frozen, and ufo_toplace refills it.
	/// </summary>
	public float ufo_timer;
	/// <summary>
	/// Full timer for the current saucer, set alongside ufo_timer by ufo_toplace.
	/// </summary>
	public float ufo_timer_all;
	public bool spawn_ufo;
	/// <summary>
	/// One-based number of the current saucer in this run; it picks the row in ufo_toplace and
	/// indexes UFO_prefab as current_ufo - 1.
	/// </summary>
	public int current_ufo = 1;
	public int ufo_lives = 2;
	public int ufo_lives_MAX = 2;
	public bool gameover;
	public bool gamepreover;
	public float movespeed = 1;
	public float ufo_speed = 4;
	public float ufo_speed2 = 1;
	public bool StartGame;
	/// <summary>
	/// Seconds before play starts; FixedUpdate sets it to a huge value at zero so the start branch
	/// fires once.
	/// </summary>
	public float StartGameCounter = 3;
	public GameObject ufo_spawner_obj;
	public GameObject startTimerUI;
	public Transform[] UFO_prefab;
	/// <summary>
	/// True while a newly spawned saucer is sliding down into place; the shot timer is held during
	/// it.
	/// </summary>
	public bool ufo_movie;
	/// <summary>
	/// ufo_movie_bot and ufo_movie_top pick the bob direction, down or up.
	/// </summary>
	bool ufo_movie_bot;
	bool ufo_movie_top;
	public Text points_text;
	public Text points_total_text;
	public Text points_best_text;
	
	public Text moneyCurrentText;
	public Text moneyTotalText;
	public Text ufoCurrentText;
	public Text ufoTotalText;
	
	public Text budilCountText;
	private int budilCount;
	
	/// <summary>
	/// Set when a saucer is beaten; UFO_explosion reads it, plays the effect and clears it.
	/// </summary>
	public bool explosion;
	public bool LetsStart;
	
	public GameObject GameOverOverlay;
	public GameObject PauseOvelay;
	public Text PauseText;
	
	public int points_total;
	public int points;
	public int points_best;
	public int series = 1;
	
	public bool FreezeUFO;
	public bool bonusPoints;
	public int bonusCounter;
	public int bonusPointsCounter = 1;
	
	public int moneyAll;
	public int moneyCurrent;
	/// <summary>
	/// Makes ufo_shoot start only once per run when the timer reaches zero; Start and replayLevel
	/// clear it.
	/// </summary>
	public bool stopGame;
	
	private int rdCount;
	private int rbCount;
	private int rtCount;
	private int mosesCount;
	
	
	public Transform[] sunduk;
	/// <summary>
	/// The two x positions a dropped chest can appear at, chosen by chestSide.
	/// </summary>
	public int[] horisPosition = new int[2]{2,-2};
	private float chestRoll;
	private int chestSide;
	
	public bool budilTrue;
	
	/// <summary>
	/// Chests collected this run; SundukDrop raises it on tap and chests_instantiate spends it at
	/// game over.
	/// </summary>
	public int GiftsCount;
	public GameObject ChestAnim;
	public Text giftsCountText;
	
	public bool parsePoints;
	
	string language;
	
	int bestUFO;
	
	public int Destroy3UFO;

	/// <summary>
	/// Flips at each game over so ufo_shoot alternates between its two ad calls; only Start resets
	/// it to false.
	/// </summary>
	public bool appodeal;
	
	//locks
	public GameObject LVL2Lock;
	public GameObject LVL4Lock;
	public GameObject LVL6Lock;
	public GameObject LVL8Lock;
	
	int currentLVL;

	public Text RocketDamCountText;
	public Text RocketTimerCountText;
	public Text RocketBonusCountText;

	public Text MosesCountText;

	public GameObject rocketTextPlaceholder1;
	public GameObject rocketTextPlaceholder2;
	public GameObject rocketTextPlaceholder3;
	public GameObject mosesTextPlaceholder;

	public GameObject opened2Level;
	public GameObject opened3Level;
	public GameObject opened4Level;
	public GameObject opened5Level;
	public GameObject opened6Level;
	public GameObject opened7Level;
	public GameObject opened8Level;
	
	void Awake()
	{
		// Awake runs before any Start, so lock overlays match saved progress before the first
		// frame.
		locking_layers ();
	}

	void Start ()
	{
		Destroy3UFO = 0;
		appodeal = false;
		// The budil counter is zeroed in PlayerPrefs at each session start; FixedUpdate shows
		// whatever is stored there.
		PlayerPrefs.SetInt ("budilCount", 0);
		// StartCoroutine runs ufo_toplace up to its yield at once, so lives and timer are set
		// before the first FixedUpdate.
		StartCoroutine (ufo_toplace ());
		current_ufo = 1;
		gamepreover=false;
		StartGame = false;
		StartGameCounter = 3;
		points = 0;
		series = 1;
		points_best = PlayerPrefs.GetInt ("pointsbest");

		moneyAll = PlayerPrefs.GetInt ("moneyAll");

		stopGame = false;
		GiftsCount = 0;
		parsePoints = true;

		language = PlayerPrefs.GetString ("language");

		bestUFO = PlayerPrefs.GetInt ("bestUFO");

		// Any stored language other than "RUS" gets the English label.
		if (language == "RUS") {
			PauseText.text = "Пауза";
		} else {
			PauseText.text = "Pause";
		}
	}

	/// <summary>
	/// Restarts the session in place: repeats Start's resets and also clears bombs, the laser,
	/// overlays and the time scale.
	/// </summary>
	public void replayLevel ()
	{
		locking_layers ();

		PlayerPrefs.SetInt ("budilCount", 0);

		// rdCount is raised to at least 1 in PlayerPrefs, so its n/6 counter starts from 1 after a
		// replay.
		rdCount = PlayerPrefs.GetInt ("rdCount");
		if (rdCount <= 0) {
			rdCount = 1;
			PlayerPrefs.SetInt ("rdCount", rdCount);
		}
		PlayerPrefs.GetInt ("moneyAll");

		// These flags are static, so they keep their values across scenes and are reset here by
		// hand.
		Bomb.letsspawn = false;
		BombDeath.letsspawn = false;
		BombDouble.letsspawn = false;
		BombFrozen.letsspawn = false;


		LetsStart = false;

		// Every object tagged Bomb is removed from the field.
		bombs = GameObject.FindGameObjectsWithTag ("Bomb");
		for (int i = 0; i < bombs.Length; i++) {
			Destroy (bombs [i]);
		}
		Destroy (GameObject.FindWithTag ("Bomb"));	
		gamepreover = false;
		StartGame = false;
		stopGame = false;
		gameover = false;
		StartGameCounter = 3;
		GiftsCount = 0;

		// The laser is hidden by disabling its renderer, animator and sound instead of
		// deactivating it, so FindWithTag in ufo_shoot can still find it.
		GameObject.FindWithTag ("ufo_lazer").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.FindWithTag ("ufo_lazer").GetComponent<Animator> ().enabled = false;
		GameObject.FindWithTag ("ufo_lazer").GetComponent<AudioSource> ().enabled = false;

		// current_ufo must be 1 before ufo_toplace runs so the first row of lives and timer is
		// loaded.
		Destroy (GameObject.FindWithTag ("ufo_all"));
		Instantiate (UFO_prefab [0], new Vector2 (0, 3), Quaternion.identity);
		current_ufo = 1;
		StartCoroutine (ufo_toplace ());
		
		StartGameCounter = 3;
		points = 0;
		series = 1;
		points_best = PlayerPrefs.GetInt ("pointsbest");
		moneyAll = PlayerPrefs.GetInt ("moneyAll");

		// Turning the Animator off and on resets it to its default state, replaying the countdown
		// animation.
		startTimerUI.GetComponent<Animator> ().enabled = false;
		startTimerUI.GetComponent<Animator> ().enabled = true;
		GameOverOverlay.SetActive (false);

		parsePoints = true;

		PauseOvelay.SetActive (false);
		// Setting timeScale back to 1 lets physics steps and WaitForSeconds run again if play was
		// paused.
		Time.timeScale = 1;

		opened2Level.SetActive (false);
		opened3Level.SetActive (false);
		opened4Level.SetActive (false);
		opened5Level.SetActive (false);
		opened6Level.SetActive (false);
		opened7Level.SetActive (false);
		opened8Level.SetActive (false);

	}

	/// <summary>
	/// Each physics step refreshes counters from PlayerPrefs, advances the countdown, and once
	/// StartGame is set handles saucer replacement, movement and the shot timer.
	/// </summary>
	void FixedUpdate ()
	{	
		Debug.Log("UPDATE");
		// Counts are reread from PlayerPrefs every step, so values saved elsewhere show at once
		// against a fixed maximum.
		rdCount = PlayerPrefs.GetInt ("rdCount");
		rtCount = PlayerPrefs.GetInt ("rtCount");
		rbCount = PlayerPrefs.GetInt ("rbCount");
		mosesCount = PlayerPrefs.GetInt ("clCount");
		
		RocketDamCountText.text = rdCount +"/"+"6";
		RocketTimerCountText.text = rtCount +"/"+"4";
		RocketBonusCountText.text = rbCount +"/"+"4";
		MosesCountText.text = mosesCount +"/"+"3";
		
		budilCount = PlayerPrefs.GetInt ("budilCount");
		budilCountText.text = budilCount.ToString ();
		
		giftsCountText.text = GiftsCount.ToString ();
		if (bonusCounter > 0) {
			bonusPointsCounter = 2;
		} else {
			bonusPointsCounter = 1;
		}

		points_text.text = points.ToString ();

		// Counting down from 3, the three countdown sounds switch on at 2.5, 1.5 and 0.5 seconds
		// left and stay enabled until zero.
		StartGameCounter = StartGameCounter - Time.deltaTime;

		if (StartGameCounter < 2.5f) {
			GameObject.FindWithTag ("countDown3").GetComponent<AudioSource> ().enabled = true;
		}
		if (StartGameCounter < 1.5f) {
			GameObject.FindWithTag ("countDown2").GetComponent<AudioSource> ().enabled = true;
		}
		if (StartGameCounter < 0.5f) {
			GameObject.FindWithTag ("countDown1").GetComponent<AudioSource> ().enabled = true;
		}

		if (StartGameCounter <= 0) {
			// The huge value makes this branch and the sound checks above fail from now on; Start
			// and replayLevel set it back to 3.
			StartGameCounter = 10000000000000000;	
			StartGame = true;
			LetsStart = true;
			GameObject.FindWithTag ("countDown1").GetComponent<AudioSource> ().enabled = false;
			GameObject.FindWithTag ("countDown2").GetComponent<AudioSource> ().enabled = false;
			GameObject.FindWithTag ("countDown3").GetComponent<AudioSource> ().enabled = false;
		}
		
		if (StartGame == true) {
			
			// Once lives are zero or less the next saucer spawns off-screen at y 6; ufo_toplace
			// refills lives at once, so this branch runs once per defeat.
			if (ufo_lives <= 0) {
				GameObject defeated = GameObject.FindWithTag ("ufo_all");
				spawn_ufo = true;
				current_ufo = current_ufo + 1;
				// Saucers 1 to 11 use prefabs 0 to 10, and from 12 on prefab 10 is reused:
				// current_ufo 3 spawns UFO_prefab[2], 14 spawns UFO_prefab[10].
				if (current_ufo < 12) {
					Instantiate (UFO_prefab [current_ufo - 1], new Vector2 (0, 6), Quaternion.identity);
				} else {
					Instantiate (UFO_prefab [10], new Vector2 (0, 6), Quaternion.identity);
				}
				ufo_movie = true;

				// Both coroutines run up to their first yield now: new lives and timer are set,
				// and the saucer found before the spawn is the one that is destroyed.
				StartCoroutine (ufo_toplace ());
				StartCoroutine (ufo_explosion (defeated));
				explosion = true;
			}

			// The new saucer slides down at ufo_speed until y 3.05, then ufo_movie clears and
			// bobbing takes over.
			if (ufo_movie) {
				if (GameObject.FindWithTag ("ufo_all").transform.position.y > 3.05f) {
					GameObject.FindWithTag ("ufo_all").transform.Translate (Vector2.up * ufo_speed * Time.deltaTime * -1);
				} else if (GameObject.FindWithTag ("ufo_all").transform.position.y <= 3.05f) {
					ufo_movie = false;
				}
			}

			// Bobbing uses a band: at y 3 or above it heads down, at 2.9 or below it heads up, and
			// in between it keeps its last direction at ufo_speed2.
			if (GameObject.FindWithTag ("ufo_all").transform.position.y >= 3 && ufo_movie == false) {
				ufo_movie_bot = true;
				ufo_movie_top = false;
			}
			if (GameObject.FindWithTag ("ufo_all").transform.position.y >= 3 && ufo_movie == true) {
				ufo_movie_bot = false;
			}
			if (GameObject.FindWithTag ("ufo_all").transform.position.y <= 2.9f && ufo_movie == false) {
				ufo_movie_bot = false;
				ufo_movie_top = true;
			}
			if (ufo_movie_bot) {
				GameObject.FindWithTag ("ufo_all").transform.Translate (Vector2.up * ufo_speed2 * Time.deltaTime * -1);
			}
			if (ufo_movie_top) {
				GameObject.FindWithTag ("ufo_all").transform.Translate (Vector2.up * ufo_speed2 * Time.deltaTime * 1);
			}

			// stopGame lets ufo_shoot start only once when the timer runs out; while a saucer
			// slides in the timer is held.
			if (ufo_timer <= 0 && stopGame == false) {
				stopGame = true;
				StartCoroutine (ufo_shoot ());
			} else if (ufo_timer > 0) {
				if (ufo_movie == false) {
					// While FreezeUFO is set the timer doesn't fall and each step starts another
					// freeze coroutine; the first one, started when the freeze began, clears the
					// flag about five seconds later.
					if(FreezeUFO){
						StartCoroutine(freeze());
					}else{
						ufo_timer = ufo_timer - Time.deltaTime;
					}
				}
			}
		}
	}

	/// <summary>
	/// Sets lives, their maximum and the shot timer for saucer current_ufo, so callers must set
	/// current_ufo first. Lives rise while time shrinks: saucer 1 gets 1 life and 25 s, saucer 5
	/// gets 4 lives and 10 s, saucer 13 and later get 20 lives and 3 s; from saucer 6 on it also
	/// sets ufo_movie so the saucer slides in.
	/// </summary>
	IEnumerator ufo_toplace ()
	{
		if (current_ufo == 1) {
			ufo_lives = 1;
			ufo_lives_MAX = 1;
			ufo_timer = 25;
			ufo_timer_all = 25;
		} else if (current_ufo == 2) {
			ufo_lives = 2;
			ufo_lives_MAX = 2;
			ufo_timer = 20;
			ufo_timer_all = 20;
		} else if (current_ufo == 3) {
			ufo_lives = 3; 
			ufo_lives_MAX = 3;
			ufo_timer = 15;
			ufo_timer_all = 15;
		} else if (current_ufo == 4) {
			ufo_lives = 4; 
			ufo_lives_MAX = 4;
			ufo_timer = 13;
			ufo_timer_all = 13;
		} else if (current_ufo == 5) {
			ufo_lives = 4;
			ufo_lives_MAX = 4;
			ufo_timer = 10;
			ufo_timer_all = 10;
		} else if (current_ufo == 6) {
			ufo_movie = true;
			ufo_lives = 6;
			ufo_lives_MAX = 6;
			ufo_timer = 9;
			ufo_timer_all = 9;
		} else if (current_ufo == 7) {
			ufo_movie = true;
			ufo_lives = 8;
			ufo_lives_MAX = 8;
			ufo_timer = 8;
			ufo_timer_all = 8;
		} else if (current_ufo == 8) {
			ufo_movie = true;
			ufo_lives = 10;
			ufo_lives_MAX = 10;
			ufo_timer = 7;
			ufo_timer_all = 7;
		} else if (current_ufo == 9) {
			ufo_movie = true;
			ufo_lives = 12;
			ufo_lives_MAX = 12;
			ufo_timer = 6;
			ufo_timer_all = 6;
		} else if (current_ufo == 10) {
			ufo_movie = true;
			ufo_lives = 14;
			ufo_lives_MAX = 14;
			ufo_timer = 5;
			ufo_timer_all = 5;
		} else if (current_ufo == 11) {
			ufo_movie = true;
			ufo_lives = 16;
			ufo_lives_MAX = 16;
			ufo_timer = 4;
			ufo_timer_all = 4;
		} else if (current_ufo == 12) {
			ufo_movie = true;
			ufo_lives = 18;
			ufo_lives_MAX = 18;
			ufo_timer = 3;
			ufo_timer_all = 3;
		} else {
			ufo_movie = true;
			ufo_lives = 20;
			ufo_lives_MAX = 20;
			ufo_timer = 3;
			ufo_timer_all = 3;
		}
		// Every field is set before this yield, so the values are in place when StartCoroutine
		// returns; nothing follows the wait.
		yield return new WaitForSeconds (.1f);
	}

	/// <summary>
	/// Handles a beaten saucer: may drop a chest, then on a later frame destroys it, counts the
	/// defeat and adds points.
	/// </summary>
	IEnumerator ufo_explosion (GameObject defeated)
	{
		// chestRoll runs from 0 to 1, so a chest drops when it exceeds 0.85, about 15% of defeats;
		// the prefab is sunduk[0] or sunduk[1], placed at x 2 or -2 by default and height 3.
		chestRoll = Random.Range (0.0f, 1.0f);

		chestSide = Random.Range (0, 2);

		if (chestRoll>.85) {
			Instantiate (sunduk [Random.Range (0, 2)], new Vector2 (horisPosition [chestSide], 3), Quaternion.identity);
		}
		// WaitForSeconds(0) still suspends until a later frame, so destroying and scoring happen
		// after FixedUpdate has started the replacement saucer.
		yield return new WaitForSeconds (0);

		// Both saucers are live and tagged here, so the defeated one is destroyed by reference.
		Destroy (defeated);

		Destroy3UFO = Destroy3UFO + 1;

		Debug.Log (Destroy3UFO);

		// Destroy3UFO is reset only in Start, so the mission call fires once per scene load, on
		// the third defeat, even across replays.
		if (Destroy3UFO == 3) {
			GiftizBinding.missionComplete();
		}
		
		// Clearing both bob flags and setting ufo_movie makes the replacement saucer slide down
		// before bobbing resumes.
		ufo_movie_bot = false;
		ufo_movie_top = false;
		ufo_movie = true;

		// current_ufo was raised before this coroutine started, so points follow the new number:
		// beating the first saucer (current_ufo now 2) adds 10, and from current_ufo 5 on each
		// defeat adds 15.
		if (current_ufo == 1) {
			points = points + 5;
		} else if (current_ufo == 2) {
			points = points + 10;
		} else if (current_ufo == 3) {
			points = points + 10;
		} else if (current_ufo == 4) {
			points = points + 12;
		} else {
			points = points + 15;
		}
	}

	/// <summary>
	/// Ends the run when a timer expires: fires the laser, clears bombs, and after one second shows
	/// game over, saves best score, money and best saucer, reports scores, shows an ad and opens up
	/// to three chests.
	/// </summary>
	IEnumerator ufo_shoot ()
	{

		GameObject.FindWithTag ("ufo_lazer").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.FindWithTag ("ufo_lazer").GetComponent<Animator> ().enabled = true;
		GameObject.FindWithTag ("ufo_lazer").GetComponent<AudioSource> ().enabled = true;
		
		gamepreover = true;

		bombs = GameObject.FindGameObjectsWithTag ("Bomb");
		for (int i = 0; i < bombs.Length; i++) {
			Destroy (bombs [i]);
		}
		yield return new WaitForSeconds (1f);
		
		gameover = true;
		GameOverOverlay.SetActive (true);
		points_total = points;

		if (points_total > points_best) {
			points_best = points_total;
		}

		// Money earned is half the points by integer division: 25 points give 12.
		moneyCurrent = points_total / 2;
		moneyAll = moneyAll + moneyCurrent;

		PlayerPrefs.SetInt ("moneyAll", moneyAll);
		PlayerPrefs.SetInt ("pointsbest", points_best);

		// bestUFO was loaded in Start, so the saved value only rises.
		if (current_ufo > bestUFO) {
			bestUFO = current_ufo;
			PlayerPrefs.SetInt ("bestUFO", bestUFO);
		}

		// The callbacks ignore the result, so a failed report doesn't change the game-over flow.
		Social.ReportScore (current_ufo, GooglePlayGamesFingers.leaderboard_maximum_ufos_in_session, success => {
			return;
		});

		Social.ReportScore (points_total, GooglePlayGamesFingers.leaderboard_best_score, success => {
			return;
		});

		if (language == "RUS") {
			points_total_text.text = "За сессию: " + points_total.ToString ();
			points_best_text.text = "Лучший: " + points_best.ToString ();
			
			moneyCurrentText.text = "Заработано: " + moneyCurrent.ToString ();
			moneyTotalText.text = "Всего: " + moneyAll.ToString ();
			ufoCurrentText.text = "Текущая: " + current_ufo.ToString ();
			ufoTotalText.text = "Макс.: " + bestUFO.ToString ();
		} else {
			points_total_text.text = "Current: " + points_total.ToString ();
			points_best_text.text = "BEST: " + points_best.ToString ();
			
			moneyCurrentText.text = "Earned: " + moneyCurrent;
			moneyTotalText.text = "total: " + moneyAll.ToString ();
			ufoCurrentText.text = "Current: " + current_ufo.ToString ();
			ufoTotalText.text = "Max: " + bestUFO.ToString ();
		}

		// On the second call of each pair the ad with argument 2 is tried first, then 1, and none
		// shows if neither is loaded.
		if(appodeal == false){
			appodeal = true;
			AdBuddizBinding.ShowAd();
		}else{
			appodeal = false;
			if(AppodealAds.Unity.Api.Appodeal.isLoaded(2))
			{
				AppodealAds.Unity.Api.Appodeal.show(2);
			}
			else if(!AppodealAds.Unity.Api.Appodeal.isLoaded(2) && AppodealAds.Unity.Api.Appodeal.isLoaded(1))
			{
				AppodealAds.Unity.Api.Appodeal.show(1);
			}
		}
		
		// Up to three chests open, each spending one gift through chests_instantiate and removed
		// after three seconds; gifts beyond three stay counted until Start or replayLevel zeroes
		// them.
		if (GiftsCount > 0) {
			
			yield return new WaitForSeconds (.5f);
			chests_instantiate();
			yield return new WaitForSeconds (3);
			Destroy (GameObject.FindGameObjectWithTag ("ChestDrop"));
			Destroy (GameObject.FindGameObjectWithTag ("ChestInnerItem"));

			yield return new WaitForSeconds (.3f);
			if (GiftsCount > 0){
				chests_instantiate();
				yield return new WaitForSeconds (3);
				Destroy (GameObject.FindGameObjectWithTag ("ChestDrop"));
				Destroy (GameObject.FindGameObjectWithTag ("ChestInnerItem"));
				
				if (GiftsCount > 0){
					chests_instantiate();
					yield return new WaitForSeconds (3);
					Destroy (GameObject.FindGameObjectWithTag ("ChestDrop"));
					Destroy (GameObject.FindGameObjectWithTag ("ChestInnerItem"));
				}
			}
		}
	}

	/// <summary>
	/// Waits five seconds of scaled time, then lifts the freeze that holds the timer in
	/// FixedUpdate.
	/// </summary>
	IEnumerator freeze(){
		yield return new WaitForSeconds (5);
		FreezeUFO = false;
	}

	/// <summary>
	/// Spawns one chest animation at the origin and spends one gift; with GiftsCount zero or less
	/// it does nothing.
	/// </summary>
	public void chests_instantiate(){
		if (GiftsCount > 0) {
			Instantiate (ChestAnim, new Vector2 (0, 0), Quaternion.identity);
			GiftsCount = GiftsCount - 1;
		}
	}
	
	/// <summary>
	/// Unlocks rewards cumulatively from the saved CurrentLVL: level 5 hides the locks for 2 and 4
	/// and shows the first two rocket counters. It only hides locks, so one hidden earlier stays
	/// hidden even if CurrentLVL falls.
	/// </summary>
	public void locking_layers(){
		currentLVL = PlayerPrefs.GetInt ("CurrentLVL");

		if (currentLVL >= 2) {
			LVL2Lock.SetActive (false);
			rocketTextPlaceholder1.SetActive(true);
		}
		if (currentLVL >= 4) {
			LVL4Lock.SetActive (false);
			rocketTextPlaceholder2.SetActive(true);
		}
		if (currentLVL >= 6) {
			LVL6Lock.SetActive (false);
			rocketTextPlaceholder3.SetActive(true);
		}
		if (currentLVL >= 8) {
			LVL8Lock.SetActive (false);
			mosesTextPlaceholder.SetActive(true);
		}
	}
	
}
