using UnityEngine;

public class UFOMotion : MonoBehaviour
{
	public float PlayerSpeed = 0.05f;
	bool encrease;

	// Use this for initialization
	void Start ()
	{

	}
	
	/// <summary>
	/// Bobs between y 2.25 and 2.35; the 0.1 gap between the two thresholds keeps the direction
	/// from flipping every step.
	/// </summary>
	void FixedUpdate ()
	{	
		
		if (transform.position.y >= 2.35f) {
			encrease = true;
		}
		
		if (transform.position.y <= 2.25f) {
			encrease = false;
		}
		
		if (encrease) {
			transform.Translate(Vector2.up*PlayerSpeed*Time.deltaTime*-1);
		} else if(!encrease) {
			transform.Translate(Vector2.up*PlayerSpeed*Time.deltaTime*1);
		}
	}
}
