/*
 * A shield pickup that moves along z at 40 units per second and destroys itself once it falls 40
 * units behind the Player. It removes itself at spawn if a shield is already held or active.
 */
using UnityEngine;

[System.Serializable]
public class Shield_Trigger : MonoBehaviour {


	private float speed = 40;
	public GameObject effect_turbo;
	public GameObject shield_bar;
	
	public GameObject player;
	
	void Start (){
		
		player = GameObject.Find ("Player");
		
		if( Player.shield_qty == 1 || Player.shield == true)
		{
			Destroy (gameObject);
		}
		
	}
	void  OnTriggerEnter ( Collider other  ){
		
		
		if (other.transform.tag == "Player")
		{
			
			// If a shield is already active, the pickup is still destroyed but grants nothing;
			// otherwise it sets shield_qty, sends Shield to the Player and spawns the shield bar.
			if(Player.shield == false){
				Player.shield_qty = 1;
				other.transform.SendMessage("Shield" , SendMessageOptions.DontRequireReceiver);
				Instantiate(shield_bar);
			}
			
			
			Destroy (transform.root.gameObject);
			
		}
		
	}
	
	void  Update () {
		transform.Translate (0, 0, speed * Time.deltaTime);
		if (	transform.position.z	>=		player.transform.position.z -40 	){
		}else{
			Destroy(gameObject);
		}
		
	}
	
	
	
	void Main (){}
}
