/*
 * Keeps this object a fixed distance behind the Player along z, easing toward that spot each frame
 * while x and y stay unchanged.
 */
using UnityEngine;

[System.Serializable]
public class Follow : MonoBehaviour {


	public GameObject player;

	public float distance = 4.0f;
	public float yVelocity = 0.3f;
	public float smoothTime = 0.3f;
	
	void Start (){
		
		player = GameObject.Find ("Player");
		
	}
	
	void  Update (){
		
		
		// yVelocity goes by ref, so SmoothDamp overwrites it every frame and the inspector value
		// only seeds the first frame.
		var targetZ = Mathf.SmoothDamp (	transform.position.z ,	player.transform.position.z - distance, 
			                                              ref yVelocity , 	smoothTime	);
		transform.position = new Vector3(transform.position.x, transform.position.y, targetZ);

		
	}



	void Main (){}
}
