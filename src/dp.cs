using UnityEngine;

[System.Serializable]
public class dp : MonoBehaviour {

	public GameObject shop;

	/// <summary>
	/// Opens a new shop each call; nothing stops several being open at once.
	/// </summary>
	void  Shop () { Instantiate(shop); }

}
