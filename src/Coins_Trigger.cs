/*
 * Awards 100 points and spawns the score effect when the Player touches this coin, then destroys
 * the coin.
 */
using UnityEngine;

[System.Serializable]
public class Coins_Trigger : MonoBehaviour {


	public GameObject effect_score;




	void Start (){
		
	}
	
	void  OnTriggerEnter ( Collider other  ){

		// While Controller.can_play is false, touches are ignored and the coin stays.
		if (Controller.can_play == true) {

		if (other.transform.tag == "Player")
		{
			
			Score_Controller.score = Score_Controller.score + 100;

			Instantiate(effect_score);
			Destroy (gameObject);

		}	
		
		}

	}
	
	void  Update (){
		
	}
	
	void Main (){}
}
