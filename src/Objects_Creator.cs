/*
 * Spawns random prefabs ahead of the player. Each frame, Update pins the spawner a fixed distance
 * ahead on z. Once the spawner has moved more than the spacing past the last spawn point, Create
 * places an object and moves the spawner sideways to a random lane. The x used for a spawn is
 * therefore the lane picked by the previous Create.
 */
using UnityEngine;

    [System.Serializable]
	public class Objects_Creator : MonoBehaviour {
	
		public GameObject[] @object;
		public int object_qty = 1;
		public int position = 1;
		public float position_01;
		public float position_02;
		public float position_03;
		public float position_04;
		public float position_05;
		public float position_06;
		public GameObject player;
		public float distance_to_create = 10f;
		public float distance_actual;
		public float distance_created;
		public float distance_from_player = 200f;
		
		public virtual void  Start (){
			player = GameObject.Find("Player");
			distance_actual = transform.position.z;
			distance_created = distance_actual;
		}
		
		public virtual void  Update (){
			Vector3 creator_position = transform.position;
			creator_position.z = player.transform.position.z + distance_from_player;
			transform.position = creator_position;
			distance_actual = transform.position.z;
			// With the defaults, a last spawn at z 300 triggers the next one once the spawner
			// passes z 310, and exactly 310 does not.
			if (!(distance_actual <= distance_created + distance_to_create)){
				distance_created = distance_actual;	
					Create();
			}
				
		}
		
		public virtual void  Create (){
			// Integer Random.Range excludes its upper bound, so object_qty 3 picks index 0, 1 or
			// 2. The count must not exceed the array length.
			GameObject instancia = Instantiate(@object[Random.Range(0, object_qty)]);
			Vector3 instancia_position = instancia.transform.position;
			instancia_position.x = transform.position.x;
			instancia.transform.position = instancia_position;
			instancia_position = instancia.transform.position;
			instancia_position.z = transform.position.z - 20;
			instancia.transform.position = instancia_position;
		// Range(1, 7) gives 1 to 6, one value for each lane field below.
		position = Random.Range(1, 7);
		Vector3 new_position;
		if (position==1){
		new_position = transform.position;
		new_position.x = position_01;
		transform.position = new_position;
		}
		if (position==2){
		new_position = transform.position;
		new_position.x = position_02;
		transform.position = new_position;
		}
		if (position==3){
		new_position = transform.position;
		new_position.x = position_03;
		transform.position = new_position;
		}
		if (position==4){
		new_position = transform.position;
		new_position.x = position_04;
		transform.position = new_position;
		}
		if (position==5){
		new_position = transform.position;
		new_position.x = position_05;
		transform.position = new_position;
		}
		if (position==6){
		new_position = transform.position;
		new_position.x = position_06;
		transform.position = new_position;
		}
		}
	}
