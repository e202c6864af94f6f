using UnityEngine;

[System.Serializable]
public class Position_Find : MonoBehaviour {


	void  OnTriggerStay ( Collider other  ){
		// Moves the parent onto the checkpoint's x and z, keeping its own y, then removes this
		// probe so the snap happens only once.
		if (other.transform.name == "CheckPoint_Create_Position")
		{
			float x = other.transform.position.x;
			Vector3 temp = transform.parent.transform.position;
			temp.x = x;
			transform.parent.transform.position = temp;

			float z = other.transform.position.z;
			Vector3 temp2 = transform.parent.transform.position;
			temp2.z = z;
			transform.parent.transform.position = temp2;

			Destroy(gameObject);
		}
	}
	
	void Main (){}
}
