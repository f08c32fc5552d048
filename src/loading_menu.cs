/*
 * Starts asynchronous loading of the main_menu scene when this object starts.
 */
using UnityEngine;

public class loading_menu : MonoBehaviour
{

	void Start ()
	{
		Application.LoadLevelAsync("main_menu");
	}

	void Update(){

	}
}
