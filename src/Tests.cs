using UnityEngine;

public class Tests : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	/// <summary>
	/// Logs mouse button presses for testing; GetMouseButtonDown is polled in Update, which runs
	/// on every rendered frame, so no press is missed.
	/// </summary>
	void Update () {
		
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
