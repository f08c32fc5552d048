/*
 * A collectible chest that adds one to GiftsCount on ParentUFO's fingers_code when tapped, or
 * vanishes unclaimed on touching a sundukDestr-tagged trigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class SundukDrop : MonoBehaviour {

	private GameObject fingers_code_obj;
	private fingers_code main_script;

	void Start(){
		fingers_code_obj = GameObject.Find ("ParentUFO");
		main_script = fingers_code_obj.GetComponent<fingers_code>();
	}
		
	// Update is called once per frame
	void Update () {
	
	}
		
	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.tag == "sundukDestr") 
		{
			Destroy (gameObject);
		}
	}

	void OnMouseDown()
	{
		main_script.GiftsCount ++;
		Destroy (gameObject);
	}
}
