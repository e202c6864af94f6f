/*
 * Turns this object toward the object named Door and walks it there at 5 units per second,
 * destroying it while it overlaps the Player.
 */
using UnityEngine;

[System.Serializable]
public class Passenger : MonoBehaviour {


	public Transform target;
	private float speed = 5.0f;

	
	
	void Start (){
		target = GameObject.Find ("Door").transform;
	}
	
	void  OnTriggerStay ( Collider other  ){
		
		
		if (other.transform.tag == "Player")
		{

			Destroy (gameObject);

			
		}
	
	}
	
	void  Update (){
		
		transform.LookAt(target);
		float step = speed * Time.deltaTime;
		// MoveTowards never overshoots, so the passenger stops exactly on the door's position.
		transform.position = Vector3.MoveTowards(transform.position, target.position, step);
		
	}
	
	void Main (){}
}
