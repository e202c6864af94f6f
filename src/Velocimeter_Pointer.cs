/*
 * Each frame, sets the needle's z rotation to Player.speed times 1.4 degrees, so speed 100 gives
 * 140.
 */
using UnityEngine;

[System.Serializable]
public class Velocimeter_Pointer : MonoBehaviour {


	void Start (){
		
	}
	
	void  Update (){

		var rotacao = Player.speed*1.4f;
	
		var euler = transform.eulerAngles;
		euler.z = rotacao;
		transform.eulerAngles = euler;

	}
	
	void Main (){}
}
