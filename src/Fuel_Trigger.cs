/*
 * A fuel pickup that moves along its own z axis at 40 units per second. When the Player touches
 * it, it asks Fuel_Bar to run Fuel_Add. It destroys itself once it falls more than 40 units behind
 * the Player.
 */
using UnityEngine;

[System.Serializable]
public class Fuel_Trigger : MonoBehaviour {


	private float speed = 40;
	public GameObject effect_fuel;
	public GameObject fuel_controller;
	public GameObject player;



	void Start (){

		fuel_controller = GameObject.Find ("Fuel_Bar");
		player = GameObject.Find ("Player");

	}
	
	void  OnTriggerEnter ( Collider other  ){


		if (other.transform.tag == "Player")
		{
			
			// DontRequireReceiver means no error is raised if nothing on Fuel_Bar has Fuel_Add.
			fuel_controller.SendMessage("Fuel_Add" , SendMessageOptions.DontRequireReceiver);

			Instantiate(effect_fuel);
			// Destroys the root, removing the whole pickup hierarchy, unlike the cleanup in
			// Update, which removes only this object.
			Destroy (transform.root.gameObject);
		
		}
	
	}
	
	void  Update (){
		transform.Translate (0, 0, speed * Time.deltaTime); 
		if (	transform.position.z	>=		player.transform.position.z -40 	){
		}else{
			Destroy(gameObject);
		}

	}



	void Main (){}
}
