/*
 * Hides the assigned shop panel whenever sellItems is called.
 */
using UnityEngine;


public class SellItems : MonoBehaviour {

	public GameObject ShopUI;

	void Start () {
	}
	
	void Update () {
	}

	public void sellItems() {
		ShopUI.SetActive(false);
	}
}
