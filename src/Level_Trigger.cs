/*
 * Grows the level as the player moves. Entering this trigger spawns random pieces from level at
 * distance from the parent, one for each direction flag that is set. Forward spawns only once per
 * trigger, because its flag is cleared, but the other directions spawn on every entry. Start
 * forces forward on and renames the parent lev.
 */
using UnityEngine;

[System.Serializable]
public class Level_Trigger : MonoBehaviour {
	
	public GameObject[] level;
	/// <summary>
	/// Random.Range(0, level_qty) picks an index from 0 to level_qty - 1, so this must not exceed
	/// the length of level. With 3, the indices are 0, 1 or 2.
	/// </summary>
	public int	level_qty =1;
	public float distance;
	
	public GameObject player;

	public bool create;
	public bool remove;
	
	public bool  forward;
	public bool  backward;
	public bool  left;
	public bool right;

	void Start () {
		
		// Forward is forced on here whatever was set in the Inspector.
		forward = true;
		transform.parent.transform.name = "lev";
		player = GameObject.Find("Player");
		
	}
	
	void OnTriggerEnter (Collider other) {
		
		if(other.transform.tag == "Player")
		{
			
			if(forward			== true) { 				
				forward		= false;
				GameObject forward_ = Instantiate(level[Random.Range(0, level_qty)]);
				Vector3 forward_position = forward_.transform.position;
				// Only z is changed, so the spawned piece keeps the prefab's own x and y. With a
				// parent z of 200 and a distance of 100, it lands at z 300.
				forward_position.z = transform.parent.transform.position.z + distance;
				forward_.transform.position = forward_position;
				// Replace changes only names that contain city. Other pieces keep their
				// Instantiate name.
				forward_.name = forward_.name.Replace("city", "cityclone");
			}
			if(backward 		== true) { 
				// Unlike forward, this flag is never cleared, so every entry spawns another
				// backward piece.
				GameObject backward_ = Instantiate(level[Random.Range(0, level_qty)]);
				backward_.name = backward_.name.Replace("city", "cityclone");
				Vector3 backward_position = backward_.transform.position;
				backward_position.z = transform.parent.transform.position.z - distance;
				backward_.transform.position = backward_position;
			}

			if(left 		== true) {
				GameObject left_ = Instantiate(level[Random.Range(0, level_qty)]);
				left_.name = left_.name.Replace("city", "cityclone");
				Vector3 left_position = left_.transform.position;
				// The sideways pieces move along x and keep the prefab's z and y.
				left_position.x = transform.parent.transform.position.x - distance;
				left_.transform.position = left_position;
			}
			if(right			== true) {
				GameObject right_ = Instantiate(level[Random.Range(0, level_qty)]);
				right_.name = right_.name.Replace("city", "cityclone");
				Vector3 right_position = right_.transform.position;
				right_position.x = transform.parent.transform.position.x + distance;
				right_.transform.position = right_position;
			}
			
		}
		
		
	}

	void Update () {

	}


    /// <summary>
    /// The constructor sets field defaults, which Unity serialization may then overwrite with the
    /// Inspector values.
    /// </summary>
    public Level_Trigger() {
        level_qty = 1;
        create = true;
    }
}
