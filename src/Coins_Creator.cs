/*
 * Spawns one copy of the coins_set prefab at this object's position when the scene starts.
 */
using UnityEngine;

[System.Serializable]
public class Coins_Creator : MonoBehaviour {


	public GameObject coins_set;
	

	void Start (){
		GameObject coins = Instantiate(coins_set);
		coins.transform.position = transform.position;
	}


	void Main (){}
}
