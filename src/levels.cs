/*
 * Shows the player's level and progress toward the next level on a UI slider, and reads and saves
 * both through PlayerPrefs. Start restores the saved level, its image and its slider range. When
 * the fingers_code component on ParentUFO raises parsePoints, FixedUpdate starts loopSlider, which
 * adds that session's points one at a time. On a level-up the coroutine clears reached and waits;
 * FixedUpdate then switches the image and range and sets reached again. The two methods depend on
 * this handshake to stay in step.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class levels : MonoBehaviour
{
	/// <summary>
	/// Level shown in the menu. It is kept at least 1, and loopSlider raises it up to 8.
	/// </summary>
	public int CurrentLVL;
	public int ToLVL;
	public int FromLVL;
	/// <summary>
	/// Cumulative points across all levels, not points within the current level. The slider bands
	/// are cumulative too, so 600 points at level 3 shows as 600 / 900.
	/// </summary>
	public int CurrentToLVL;
	public GameObject imageLevel1;
	public GameObject imageLevel2;
	public GameObject imageLevel3;
	public GameObject imageLevel4;
	public GameObject imageLevel5;
	public GameObject imageLevel6;
	public GameObject imageLevel7;
	public GameObject imageLevel8;
	public Text currentToLevel;
	public Text opened2LevelText;
	public Text opened3LevelText;
	public Text opened4LevelText;
	public Text opened5LevelText;
	public Text opened6LevelText;
	public Text opened7LevelText;
	public Text opened8LevelText;
	public GameObject SlideLVL;
	public Text MenuLevelText;
	/// <summary>
	/// Handshake flag with loopSlider. While it is false, FixedUpdate still has to apply the new
	/// level's image and slider range.
	/// </summary>
	bool reached;
	string language;
	public GameObject fingers_code_obj;
	fingers_code main_script;

	void Start ()
	{
		// Only the exact value RUS selects the Russian texts; any other value, or a missing key,
		// falls back to English.
		language = PlayerPrefs.GetString ("language");
		if (language == "RUS") {
			opened2LevelText.text = "Поздравляю! Ты получил новый уровень и открыл новый вид ракеты. Теперь, ты будешь получать по одной ракете этого типа каждую сессию бесплатно, а если хочешь больше, загляни в магазин";
			opened3LevelText.text = "Разблокирован новый вид бомбы - двойной урон! Загляни в магазин чтобы приобрести его";
			opened4LevelText.text = "Новый уровень - новая ракета, проверь магазин";
			opened5LevelText.text = "Заморозка - лучший способ выйграть время";
			opened6LevelText.text = "Повторим урок с заморозкой? Только на этот раз у тебя есть 100% шанс на попадание";
			opened7LevelText.text = "Всего одно попадание и ты можешь уничтожить любую тарелку этим снарядом";
			opened8LevelText.text = "А ты знаешь что Моисей мог раздвигать воду? Теперь ты можешь проделать тоже самое с облаками";
		} else {
			opened2LevelText.text = "Congratulations! You take your first level and get new rocket type! Now, you will recieve one rocket of this type every game, if want more, go to the shop";
			opened3LevelText.text = "New bomb type unlocked! Double damage, just buy it in the shop";
			opened4LevelText.text = "New lvl - new rocket, look at the shop";
			opened5LevelText.text = "Freeeze - the best method to win the time";
			opened6LevelText.text = "Lets repeat the training with freeze. But now you have 100% chance to get the target";
			opened7LevelText.text = "One shot - one death";
			opened8LevelText.text = "Have you ever know tha Moses could part the water? Ok, now, you can do the same thing with the clouds";
		}

		// The scene must contain an object named ParentUFO with a fingers_code component. Without
		// it, Find returns null and the next line throws.
		fingers_code_obj = GameObject.Find ("ParentUFO");
		main_script = fingers_code_obj.GetComponent<fingers_code> ();

		CurrentLVL = PlayerPrefs.GetInt ("CurrentLVL");
		ToLVL = PlayerPrefs.GetInt ("ToLVL");
		FromLVL = PlayerPrefs.GetInt ("FromLVL");
		CurrentToLVL = PlayerPrefs.GetInt ("CurrentToLVL");
		// A missing key reads as 0, so a first run starts at level 1 and saves that level.
		if (CurrentLVL < 1) {
			CurrentLVL = 1;
			PlayerPrefs.SetInt ("CurrentLVL", 1);
		}
		MenuLevelText.text = "LVL " + CurrentLVL;

		// Each level owns a band of cumulative points: 0-50, 50-450, 450-900, 900-1500, 1500-2500,
		// 2500-3700 and 3700-5000. Level 8 and above sets no band, so the slider keeps the range
		// it was given in the scene.
		Slider slider = SlideLVL.GetComponent<Slider> ();
		if (CurrentLVL <= 1) {
			imageLevel1.SetActive (true);
			setRange (slider, 0, 50);
		} else if (CurrentLVL == 2) {
			imageLevel2.SetActive (true);
			setRange (slider, 50, 450);
		} else if (CurrentLVL == 3) {
			imageLevel3.SetActive (true);
			setRange (slider, 450, 900);
		} else if (CurrentLVL == 4) {
			imageLevel4.SetActive (true);
			setRange (slider, 900, 1500);
		} else if (CurrentLVL == 5) {
			imageLevel5.SetActive (true);
			setRange (slider, 1500, 2500);
		} else if (CurrentLVL == 6) {
			imageLevel6.SetActive (true);
			setRange (slider, 2500, 3700);
		} else if (CurrentLVL == 7) {
			imageLevel7.SetActive (true);
			setRange (slider, 3700, 5000);
		} else {
			imageLevel8.SetActive (true);
		}
		// Marks the range as already applied, so FixedUpdate does not repeat this work.
		reached = true;

		// The Slider clamps the value into the band just set, so the label shows the clamped value
		// over the band's upper bound.
		slider.value = CurrentToLVL;
		currentToLevel.text = slider.value + " / " + slider.maxValue;
	}

	void FixedUpdate ()
	{
		//switching level image and slider range after level up
		if (!reached) {
			Slider slider = SlideLVL.GetComponent<Slider> ();
			// Each branch turns on its own image and turns off some lower ones. Levels rise one at
			// a time, so the image of the level just left is always among those turned off.
			if (CurrentLVL <= 1) {
				imageLevel1.SetActive (true);
				setRange (slider, 0, 50);
			} else if (CurrentLVL == 2) {
				imageLevel1.SetActive (false);
				imageLevel2.SetActive (true);
				setRange (slider, 50, 450);
			} else if (CurrentLVL == 3) {
				imageLevel1.SetActive (false);
				imageLevel2.SetActive (false);
				imageLevel3.SetActive (true);
				setRange (slider, 450, 900);
			} else if (CurrentLVL == 4) {
				imageLevel1.SetActive (false);
				imageLevel2.SetActive (false);
				imageLevel3.SetActive (false);
				imageLevel4.SetActive (true);
				setRange (slider, 900, 1500);
			} else if (CurrentLVL == 5) {
				imageLevel2.SetActive (false);
				imageLevel3.SetActive (false);
				imageLevel4.SetActive (false);
				imageLevel5.SetActive (true);
				setRange (slider, 1500, 2500);
			} else if (CurrentLVL == 6) {
				imageLevel3.SetActive (false);
				imageLevel4.SetActive (false);
				imageLevel5.SetActive (false);
				imageLevel6.SetActive (true);
				setRange (slider, 2500, 3700);
			} else if (CurrentLVL == 7) {
				imageLevel5.SetActive (false);
				imageLevel6.SetActive (false);
				imageLevel7.SetActive (true);
				setRange (slider, 3700, 5000);
			} else {
				imageLevel6.SetActive (false);
				imageLevel7.SetActive (false);
				imageLevel8.SetActive (true);
			}
			reached = true;
			// The Slider clamps this value into the new band. The total from before this session
			// sits at or below the old maximum, so the slider lands on the new minimum: leaving
			// level 1 with 30 saved points gives 50 under 50-450, and counting carries on from
			// there.
			slider.value = CurrentToLVL;
		}

		// Clearing the flag before starting the coroutine means one raise of parsePoints starts
		// loopSlider exactly once.
		if (main_script.parsePoints) {
			main_script.parsePoints = false;
			StartCoroutine (loopSlider ());
		}
	}

	/// <summary>
	/// Sets the slider band for one level. Every caller passes whole-number bounds, which keeps the
	/// equality test in loopSlider exact.
	/// </summary>
	void setRange (Slider slider, float min, float max)
	{
		slider.minValue = min;
		slider.maxValue = max;
	}

	IEnumerator loopSlider ()
	{
		// Adds points_total in single steps after a half-second pause. At one step per 0.01 s, 200
		// points take at least about 2.5 s. The total is stored first, so leaving partway keeps it.
		PlayerPrefs.SetInt ("CurrentToLVL", CurrentToLVL + main_script.points_total);
		yield return new WaitForSeconds (0.5f);
		Slider slider = SlideLVL.GetComponent<Slider> ();
		// Each step adds exactly one unit starting from a whole-number bound, so the value reaches
		// maxValue exactly rather than stepping past it.
		for (int i = 0; i < main_script.points_total; i++) {
			slider.value += 1;
			// No level is granted past 8. At that point the slider clamps at its maximum, so later
			// steps leave the value unchanged.
			if (slider.value == slider.maxValue && CurrentLVL < 8) {
				CurrentLVL++;
				MenuLevelText.text = "LVL " + CurrentLVL;
				// Shows the unlock panel, held by main_script, for the level just reached. The
				// level only rises from at least 1, so case 1 cannot occur.
				switch (CurrentLVL) {
				case 2:
					main_script.opened2Level.SetActive (true);
					break;
				case 3:
					main_script.opened3Level.SetActive (true);
					break;
				case 4:
					main_script.opened4Level.SetActive (true);
					break;
				case 5:
					main_script.opened5Level.SetActive (true);
					break;
				case 6:
					main_script.opened6Level.SetActive (true);
					break;
				case 7:
					main_script.opened7Level.SetActive (true);
					break;
				case 8:
					main_script.opened8Level.SetActive (true);
					break;
				}
				// Saved at once, so a level earned during the animation survives leaving the
				// scene.
				PlayerPrefs.SetInt ("CurrentLVL", CurrentLVL);
				reached = false;
				// Waits for FixedUpdate to move the slider to the new level's range.
				while (!reached)
					yield return null;
			}
			// Example: level 1 at 45 with 10 points. Five steps reach 50 and the level becomes 2;
			// FixedUpdate sets 50-450 and keeps 50; the last five steps end at 55 / 450.
			currentToLevel.text = slider.value + " / " + slider.maxValue;
			yield return new WaitForSeconds (0.01f);
		}
		// Brings the field up to the total saved at the start of the coroutine. Saving again
		// stores the same sum as long as points_total has not changed in between.
		CurrentToLVL += main_script.points_total;
		PlayerPrefs.SetInt ("CurrentToLVL", CurrentToLVL);
	}
}
