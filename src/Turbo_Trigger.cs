/*
 * A turbo pickup that moves along z at 40 units per second and, on Player contact, sets
 * Player.turbo_qty to 1 and destroys its whole root object.
 */
using UnityEngine;

[System.Serializable]
public class Turbo_Trigger : MonoBehaviour {


	private float speed = 40;
	public GameObject effect_turbo;
	
	public GameObject player;

	void Start (){

		player = GameObject.Find ("Player");
		
		// Destroyed at spawn if a turbo is already held or running, so a second one is not
		// offered.
		if( Player.turbo_qty == 1 || Player.turbo == true)
		{
			Destroy (gameObject);
		}

	}
	
	void  OnTriggerEnter ( Collider other  ){


		if (other.transform.tag == "Player")
		{

			Player.turbo_qty = 1;

			Destroy (transform.root.gameObject);

		}
	
	}
	
	void  Update () {
		transform.Translate (0, 0, speed * Time.deltaTime);
		// Cleanup once the pickup falls more than 40 units behind the Player along z.
		if (	transform.position.z	>=		player.transform.position.z -40 	){
		}else{
			Destroy(gameObject);
		}

	}



	void Main (){}
}
