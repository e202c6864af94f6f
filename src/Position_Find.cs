/*
 * While overlapping the object named CheckPoint_Create_Position, moves this object's parent to
 * that checkpoint's x and z but keeps its y. It then destroys this finder, so the snap runs once.
 */
using UnityEngine;

[System.Serializable]
public class Position_Find : MonoBehaviour {


	void  OnTriggerStay ( Collider other  ){
		if (other.transform.name == "CheckPoint_Create_Position")
		{
			Vector3 position = transform.parent.transform.position;
			position.x = other.transform.position.x;
			transform.parent.transform.position = position;

			position = transform.parent.transform.position;
			position.z = other.transform.position.z;
			transform.parent.transform.position = position;

			Destroy(gameObject);
		}
	}
	
	void Main (){}
}
