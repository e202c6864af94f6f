/*
 * Shows the parts of the player's item upgrade that match the current level. Part @object is
 * visible when its number is no greater than Controller.player_object_01_item_m, from 1 to 4.
 * Start applies this once, then a coroutine reapplies it every 0.2 seconds, so a change saved by
 * Button_item_m.Set appears within that time.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class item_m_Update : MonoBehaviour {

	/// <summary>
	/// This is the part number from 1 to 4 that this renderer stands for. Any other value matches
	/// no branch, and the renderer keeps its current state.
	/// </summary>
	public int @object = 1;

	void Start () {

		// At level 1 only part 1 shows. At level 3, parts 1 to 3 show and part 4 is hidden. A
		// level outside 1 to 4 matches no block and changes nothing.
		if(Controller.player_object_01_item_m == 1){
		if(@object == 1) GetComponent<Renderer>().enabled = true;
		if(@object == 2) GetComponent<Renderer>().enabled = false;
		if(@object == 3) GetComponent<Renderer>().enabled = false;
		if(@object == 4) GetComponent<Renderer>().enabled = false;
		}
		if(Controller.player_object_01_item_m == 2){
		if(@object == 1) GetComponent<Renderer>().enabled = true;
		if(@object == 2) GetComponent<Renderer>().enabled = true;
		if(@object == 3) GetComponent<Renderer>().enabled = false;
		if(@object == 4) GetComponent<Renderer>().enabled = false;
		}
		if(Controller.player_object_01_item_m == 3){
		if(@object == 1) GetComponent<Renderer>().enabled = true;
		if(@object == 2) GetComponent<Renderer>().enabled = true;
		if(@object == 3) GetComponent<Renderer>().enabled = true;
		if(@object == 4) GetComponent<Renderer>().enabled = false;
		}
		if(Controller.player_object_01_item_m == 4){
		if(@object == 1) GetComponent<Renderer>().enabled = true;
		if(@object == 2) GetComponent<Renderer>().enabled = true;
		if(@object == 3) GetComponent<Renderer>().enabled = true;
		if(@object == 4) GetComponent<Renderer>().enabled = true;
		}

		// The coroutine repeats the same table. Start runs it once itself so the right parts show
		// on the first frame, without waiting for the loop.
		StartCoroutine(While_Update());


	}

	IEnumerator While_Update () {
		
		// The loop never exits, so it runs for as long as this object stays active.
		while(true){ 
		
		if(Controller.player_object_01_item_m == 1){
		if(@object == 1) GetComponent<Renderer>().enabled = true;
		if(@object == 2) GetComponent<Renderer>().enabled = false;
		if(@object == 3) GetComponent<Renderer>().enabled = false;
		if(@object == 4) GetComponent<Renderer>().enabled = false;
		}
		if(Controller.player_object_01_item_m == 2){
		if(@object == 1) GetComponent<Renderer>().enabled = true;
		if(@object == 2) GetComponent<Renderer>().enabled = true;
		if(@object == 3) GetComponent<Renderer>().enabled = false;
		if(@object == 4) GetComponent<Renderer>().enabled = false;
		}
		if(Controller.player_object_01_item_m == 3){
		if(@object == 1) GetComponent<Renderer>().enabled = true;
		if(@object == 2) GetComponent<Renderer>().enabled = true;
		if(@object == 3) GetComponent<Renderer>().enabled = true;
		if(@object == 4) GetComponent<Renderer>().enabled = false;
		}
		if(Controller.player_object_01_item_m == 4){
		if(@object == 1) GetComponent<Renderer>().enabled = true;
		if(@object == 2) GetComponent<Renderer>().enabled = true;
		if(@object == 3) GetComponent<Renderer>().enabled = true;
		if(@object == 4) GetComponent<Renderer>().enabled = true;
		}

		// Polling every 0.2 seconds limits how often GetComponent and the state checks run, at the
		// cost of up to that much delay.
		yield return new WaitForSeconds (0.2f);
		
		}
		
	}
	
}
