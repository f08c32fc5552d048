using UnityEngine;

/// <summary>
/// Spawner component with no behaviour; spawning is done by fingers_code.
/// </summary>
public class UFO_spawner : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
