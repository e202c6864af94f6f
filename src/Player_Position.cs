/*
 * Slides this object along x toward one of four preset lanes, picked by the shared static position
 * value, easing with SmoothDamp each frame while y and z stay put. A value outside 1 to 4 matches
 * no branch, so x is left where it is.
 */
using UnityEngine;

[System.Serializable]
public class Player_Position : MonoBehaviour {




	/// <summary>
	/// Static, so every instance reads the same lane and other code can change it; lane 2 is where
	/// play starts.
	/// </summary>
	[System.NonSerialized]
	public static	int	position = 2;

	/// <summary>
	/// Target x coordinates for lanes 1 to 4, set in the inspector.
	/// </summary>
	public float position_01 ;	
	public float position_02 ;	
	public float position_03 ;	
	public float position_04 ;

	/// <summary>
	/// The SmoothDamp velocity is carried across frames and lane changes, so switching lanes
	/// mid-slide keeps the current momentum.
	/// </summary>
	public float yVelocity = 0.3f;
	public float smoothTime = 0.3f;


	void  Update (){
	

		if (position == 1) {

		var targetX = Mathf.SmoothDamp (	transform.position.x ,	position_01 , ref yVelocity , 	smoothTime	);
		transform.position = new Vector3(targetX, transform.position.y, transform.position.z);


		}
		
		
		if (position == 2) {

		var targetX = Mathf.SmoothDamp (	transform.position.x ,	position_02 , ref yVelocity , 	smoothTime	);
		transform.position = new Vector3(targetX, transform.position.y, transform.position.z);

		}



		if (position == 3) {

		var targetX = Mathf.SmoothDamp (	transform.position.x ,	position_03 , ref yVelocity , 	smoothTime	);
		transform.position = new Vector3(targetX, transform.position.y, transform.position.z);

		}
		
		
		if (position == 4) {

		var targetX = Mathf.SmoothDamp (	transform.position.x ,	position_04 , ref yVelocity , 	smoothTime	);
		transform.position = new Vector3(targetX, transform.position.y, transform.position.z);

		}


	}
	
	void Main (){}
}
