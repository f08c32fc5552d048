/*
 * Drifts a cloud rightward at 0.1 units per second, wrapping it from x 7 back to x -7.
 */
using UnityEngine;

public class TumanFront : MonoBehaviour {
	
	private float CloudSpeed = 0.1f;

	void Start()
	{
	}
	
	void FixedUpdate () 
	{

			transform.Translate(Vector2.right * CloudSpeed * Time.deltaTime * 1);

			if(transform.position.x >= 7.0f)
			{
			transform.position = new Vector2 (-7.0f, -3.5f);
			}
		}				
	}
