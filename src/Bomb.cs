using UnityEngine;

/// <summary>
/// Cannonball that lies in the cannon until it is tapped, then flies straight up and hits the
/// saucer when it reaches the height of "ufo_all". This one takes one life; BombDouble, BombFrozen
/// and BombDeath derive from it, each with its own static pair, and change only the hit.
/// </summary>
public class Bomb : MonoBehaviour {
	public static bool letsspawn;			// set by a tap, so that Spawner loads the next bomb
	public static int chance;
	public float speed = 10;
	protected fingers_code main_script;
	private GameObject fingers_code_obj;
	private bool fired;

	void Start () {
		fingers_code_obj = GameObject.Find ("ParentUFO");
		main_script = fingers_code_obj.GetComponent<fingers_code> ();
	}

	void OnMouseDown () {
		// A bomb is fired once; each shot spends one of the Bonus Time rocket's doubled shots.
		if (!fired) {
			fired = true;
			loadNext ();
			if (main_script.bonusCounter > 0) {
				main_script.bonusCounter -= 1;
			}
		}
	}

	void FixedUpdate () {
		if (fired) {
			transform.Translate (Vector2.up * speed * Time.deltaTime);
			if (transform.position.y >= GameObject.FindWithTag ("ufo_all").transform.position.y) {
				hit ();
				main_script.points += main_script.series * main_script.bonusPointsCounter;
				Destroy (gameObject);
			}
		}
	}

	protected virtual void loadNext () {
		letsspawn = true;
	}

	protected virtual void hit () {
		main_script.ufo_lives -= 1;
	}
}
