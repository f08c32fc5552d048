/*
 * Spawns one bomb at a fixed point whenever a start flag on the ParentUFO script, or a letsspawn
 * flag on one of the bomb classes, is raised, choosing the bomb's kind by a weighted random roll.
 * Start reads three chances from PlayerPrefs and gives whatever is left to the normal bomb. Each
 * FixedUpdate clears the flag it handles, so one request yields one spawn. The start request and
 * one bomb-class request can both be served in the same step. Every spawn also runs the cannon
 * smoke coroutine.
 */
using UnityEngine;
using System.Collections;


public class Spawner : MonoBehaviour {
	public Transform[] Bomb_obj;
	public Transform BombObjNormal;
	public Transform BombObjDeath;
	public Transform BombObjFrozen;
	public Transform BombObjDouble;
	public float spawnpos;
	public GameObject fingers_code_obj;
	private fingers_code main_script;
	public GameObject Smoke;
	public float ChanceDeath;
	public float ChanceFrozen;
	public float ChanceDouble;
	public float ChanceNormal;
	public float Roll;

	void Start () {
		fingers_code_obj = GameObject.Find("ParentUFO");
		main_script = fingers_code_obj.GetComponent<fingers_code>();
		ChanceDeath = PlayerPrefs.GetFloat("ChanceDeath");
		ChanceFrozen = PlayerPrefs.GetFloat("ChanceFrozen");
		ChanceDouble = PlayerPrefs.GetFloat("ChanceDouble");
		// Normal gets the remaining probability; e.g. Death 0.1, Frozen 0.05, Double 0.2 give 1 -
		// 0.1 - 0.05 - 0.2 = 0.65. Unset keys read as 0, so with nothing stored almost every roll
		// spawns a normal bomb.
		ChanceNormal = (1 - ChanceDeath) - ChanceFrozen - ChanceDouble;
	}
	
	void FixedUpdate () {
		if(main_script.LetsStart == true){
			// Cleared before spawning so the request is consumed once instead of spawning a bomb
			// every physics step.
			main_script.LetsStart = false;
			// The roll is tested against cumulative bands in the order Death, Double, Frozen,
			// Normal; e.g. with Death 0.1 and Double 0.2, a roll of 0.25 falls in (0.1, 0.3] and
			// spawns a double bomb.
			Roll = Random.Range (0.0f, 1.0f);
			if (Roll <= ChanceDeath)
			{
				Instantiate (BombObjDeath, new Vector2(0f,-4.72f), Quaternion.identity);
			}
			else if (Roll > ChanceDeath && Roll <= ChanceDeath + ChanceDouble)
			{
				Instantiate (BombObjDouble, new Vector2(0f,-4.72f), Quaternion.identity);
			}
			else if (Roll > ChanceDeath + ChanceDouble && Roll <= ChanceDeath + ChanceDouble + ChanceFrozen)
			{
				Instantiate (BombObjFrozen, new Vector2(0f,-4.72f), Quaternion.identity);
			} 
			else if (Roll > ChanceDeath + ChanceDouble + ChanceFrozen && Roll <= 1f)
			{
				Instantiate (BombObjNormal, new Vector2(0f,-4.72f), Quaternion.identity);
			}
			StartCoroutine(SmokeWait());
		}
		// The four bomb-class requests form an else-if chain, so if several are raised in one step
		// only the first in the order Bomb, BombDeath, BombDouble, BombFrozen is served; the rest
		// wait for later steps.
		if(Bomb.letsspawn == true){
			Bomb.letsspawn = false;
			// While Bomb.chance is positive, each request lowers the counter on all four classes
			// and saves Bomb's value under budilCount; at zero the bomb still spawns with no
			// decrement.
			if(Bomb.chance > 0){
				Bomb.chance -= 1;
				BombDeath.chance -= 1;
				BombDouble.chance-= 1;
				BombFrozen.chance -= 1;
				PlayerPrefs.SetInt("budilCount", Bomb.chance); 
			}
			// Same weighted pick as for the start request.
			Roll = Random.Range (0.0f, 1.0f);
			if (Roll <= ChanceDeath)
			{
				Instantiate (BombObjDeath, new Vector2(0f,-4.72f), Quaternion.identity);
			}
			else if (Roll > ChanceDeath && Roll <= ChanceDeath + ChanceDouble)
			{
				Instantiate (BombObjDouble, new Vector2(0f,-4.72f), Quaternion.identity);
			}
			else if (Roll > ChanceDeath + ChanceDouble && Roll <= ChanceDeath + ChanceDouble + ChanceFrozen)
			{
				Instantiate (BombObjFrozen, new Vector2(0f,-4.72f), Quaternion.identity);
			} 
			else if (Roll > ChanceDeath + ChanceDouble + ChanceFrozen && Roll <= 1f)
			{
				Instantiate (BombObjNormal, new Vector2(0f,-4.72f), Quaternion.identity);
			}
			StartCoroutine(SmokeWait());
		} else if (BombDeath.letsspawn == true) {
			BombDeath.letsspawn = false;
			if(Bomb.chance > 0){
				Bomb.chance -= 1;
				BombDeath.chance -= 1;
				BombDouble.chance-= 1;
				BombFrozen.chance -= 1;
				PlayerPrefs.SetInt("budilCount", Bomb.chance); 
			}
			Roll = Random.Range (0.0f, 1.0f);
			if (Roll <= ChanceDeath)
			{
				Instantiate (BombObjDeath, new Vector2(0f,-4.72f), Quaternion.identity);
			}
			else if (Roll > ChanceDeath && Roll <= ChanceDeath + ChanceDouble)
			{
				Instantiate (BombObjDouble, new Vector2(0f,-4.72f), Quaternion.identity);
			}
			else if (Roll > ChanceDeath + ChanceDouble && Roll <= ChanceDeath + ChanceDouble + ChanceFrozen)
			{
				Instantiate (BombObjFrozen, new Vector2(0f,-4.72f), Quaternion.identity);
			} 
			else if (Roll > ChanceDeath + ChanceDouble + ChanceFrozen && Roll <= 1f)
			{
				Instantiate (BombObjNormal, new Vector2(0f,-4.72f), Quaternion.identity);
			}
			StartCoroutine(SmokeWait());
		} else if (BombDouble.letsspawn == true) {
			BombDouble.letsspawn = false;
			if(Bomb.chance > 0){
				Bomb.chance -= 1;
				BombDeath.chance -= 1;
				BombDouble.chance-= 1;
				BombFrozen.chance -= 1;
				PlayerPrefs.SetInt("budilCount", Bomb.chance); 
			}
			Roll = Random.Range (0.0f, 1.0f);
			if (Roll <= ChanceDeath)
			{
				Instantiate (BombObjDeath, new Vector2(0f,-4.72f), Quaternion.identity);
			}
			else if (Roll > ChanceDeath && Roll <= ChanceDeath + ChanceDouble)
			{
				Instantiate (BombObjDouble, new Vector2(0f,-4.72f), Quaternion.identity);
			}
			else if (Roll > ChanceDeath + ChanceDouble && Roll <= ChanceDeath + ChanceDouble + ChanceFrozen)
			{
				Instantiate (BombObjFrozen, new Vector2(0f,-4.72f), Quaternion.identity);
			} 
			else if (Roll > ChanceDeath + ChanceDouble + ChanceFrozen && Roll <= 1f)
			{
				Instantiate (BombObjNormal, new Vector2(0f,-4.72f), Quaternion.identity);
			}
			StartCoroutine(SmokeWait());
		} else if (BombFrozen.letsspawn == true) {
			BombFrozen.letsspawn = false;
			if(Bomb.chance > 0){
				Bomb.chance -= 1;
				BombDeath.chance -= 1;
				BombDouble.chance-= 1;
				BombFrozen.chance -= 1;
				PlayerPrefs.SetInt("budilCount", Bomb.chance); 
			}
			Roll = Random.Range (0.0f, 1.0f);
			if (Roll <= ChanceDeath)
			{
				Instantiate (BombObjDeath, new Vector2(0f,-4.72f), Quaternion.identity);
			}
			else if (Roll > ChanceDeath && Roll <= ChanceDeath + ChanceDouble)
			{
				Instantiate (BombObjDouble, new Vector2(0f,-4.72f), Quaternion.identity);
			}
			else if (Roll > ChanceDeath + ChanceDouble && Roll <= ChanceDeath + ChanceDouble + ChanceFrozen)
			{
				Instantiate (BombObjFrozen, new Vector2(0f,-4.72f), Quaternion.identity);
			} 
			else if (Roll > ChanceDeath + ChanceDouble + ChanceFrozen && Roll <= 1f)
			{
				Instantiate (BombObjNormal, new Vector2(0f,-4.72f), Quaternion.identity);
			}
			StartCoroutine(SmokeWait());
		}
	}

	/// <summary>
	/// Smoke appears 0.1 s after the spawn and one canonSmoke-tagged object is destroyed 0.7 s
	/// later; FindWithTag returns a single match, which need not be the smoke this call created.
	/// </summary>
	IEnumerator SmokeWait(){
		yield return new WaitForSeconds(0.1f);
		Instantiate (Smoke, new Vector2(0f,-3.3f), Quaternion.identity);
		yield return new WaitForSeconds(0.7f);
		Destroy(GameObject.FindWithTag("canonSmoke"));
	}
}
