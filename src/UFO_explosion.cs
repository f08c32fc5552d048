/*
 * Polls ParentUFO's fingers_code for its explosion flag and, when set, spawns the explosion effect
 * at (0, 3) and destroys a ufo_explosion-tagged object two seconds later.
 */
using UnityEngine;
using System.Collections;

public class UFO_explosion : MonoBehaviour {

		public GameObject fingers_code_obj;
		public Transform UFO_explode_prefab;


	void Start () {
		fingers_code_obj = GameObject.Find ("ParentUFO");
	}
	
	void FixedUpdate () {
		if (fingers_code_obj.GetComponent<fingers_code> ().explosion) {
			StartCoroutine (ufo_explosion ());
		}
	}

	IEnumerator ufo_explosion(){

		// Clearing the flag first keeps the next physics step from starting another coroutine.
		fingers_code_obj.GetComponent<fingers_code> ().explosion = false;
		Instantiate (UFO_explode_prefab, new Vector2 (0, 3), Quaternion.identity);
		yield return new WaitForSeconds (2);
		Destroy (GameObject.FindWithTag ("ufo_explosion"));
	}
}
