using UnityEngine;

public class Tests : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	/// <summary>
	/// Logs mouse button presses for testing; GetMouseButtonDown polled in FixedUpdate can miss
	/// presses on frames with no physics step.
	/// </summary>
	void FixedUpdate () {
		
		if (Input.GetMouseButtonDown(0) )
		{
			Debug.Log("Pressed left click.");
		}
		
		if (Input.GetMouseButtonDown(1) )
		{
			Debug.Log("Pressed right click.");
		}
		
		if (Input.GetMouseButtonDown(2) )
		{
			Debug.Log("Pressed middle click.");
		}
		
	}
}
