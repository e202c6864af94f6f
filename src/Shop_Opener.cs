/*
 * Spawns a new copy of the shop prefab each time the Shop message arrives.
 */
using UnityEngine;

[System.Serializable]
public class Shop_Opener : MonoBehaviour {

	public GameObject shop;

	void  Shop () { Instantiate(shop); }

}
