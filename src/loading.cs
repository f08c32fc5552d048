/*
 * Starts asynchronous loading of the scene named main_level 1 as soon as this object starts.
 */
using UnityEngine;

public class loading : MonoBehaviour
{

	void Start ()
	{
		Application.LoadLevelAsync("main_level 1");
	}

	void Update(){

	}
}
