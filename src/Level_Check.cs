/*
 * Settles overlaps between spawned level pieces. Each check counts up 10 per second from Start.
 * When two checks overlap, the one with the higher count, the older one, destroys the other's
 * parent, and otherwise it destroys its own.
 */
using UnityEngine;

[System.Serializable]
public class Level_Check : MonoBehaviour {
	
	public float count;

	void Start () {
		
		count										= 0;
		
	}
	
	void Update () {
		
		count										+= 10 * Time.deltaTime;
		
	}
	
	void OnTriggerStay (Collider other) {

	
		if(other.transform.tag == "level_check"){

			// This assumes the other object also has a Level_Check. With counts 30 and 12, the 12
			// piece is removed.
			if(count > other.GetComponent<Level_Check>().count) Destroy(other.transform.parent.gameObject);
			else Destroy(transform.parent.gameObject);
		
		}
		
	}

}
