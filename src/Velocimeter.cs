/*
 * Each frame, writes Player.speed doubled, with no decimals, to this object's TextMesh.
 */
using UnityEngine;

[System.Serializable]
public class Velocimeter : MonoBehaviour {


	public float speed;

	
	void  Update (){

		speed = Player.speed*2;

	
	GetComponent<TextMesh>().text = speed.ToString("f0");

	}
	
	void Main (){}
}
