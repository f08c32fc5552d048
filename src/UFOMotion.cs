/*
 * Bobs the object up and down between y 2.25 and 2.35 at PlayerSpeed units per second.
 */
using UnityEngine;

public class UFOMotion : MonoBehaviour
{
	public float PlayerSpeed = 0.05f;
	bool descending;

	// Use this for initialization
	void Start ()
	{

	}
	
	void FixedUpdate ()
	{	
		
		// Between the two bounds the flag keeps its last value, so the direction only flips once a
		// bound is crossed.
		if (transform.position.y >= 2.35f) {
			descending = true;
		}
		
		if (transform.position.y <= 2.25f) {
			descending = false;
		}
		
		if (descending) {
			transform.Translate(Vector2.up*PlayerSpeed*Time.deltaTime*-1);
		} else if(!descending) {
			transform.Translate(Vector2.up*PlayerSpeed*Time.deltaTime*1);
		}
	}
}
