/*
 * Shows one of two offer panels at random. Buy unlocks the second player object and saves it, and
 * Close plays a click and loads Levels_A.
 */
using UnityEngine;

[System.Serializable]
public class Canvas_Offer : MonoBehaviour {

	public GameObject	menu_next;
	public GameObject player_02;
	public GameObject player_03;


	public int player = 2;
	
	void Start (){
		// The int overload of Random.Range excludes its upper bound, so player is 2 or 3. Exactly
		// one of the two branches below runs.
		player = Random.Range(2, 4);

		if(player == 2) {
			player_02.SetActive(true);
			player_03.SetActive(false);
		}
		if(player == 3) {
			player_02.SetActive(false);
			player_03.SetActive(true);
		}


	}
	
	void  Buy () {

		// Buy always sets player_object_02, whichever panel was shown.
		Controller.player_object_02 = 1;
		PlayerPrefs.SetInt("player_object_02", Controller.player_object_02);

	}
	
	void  Close () {
		
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		
		Application.LoadLevel("Levels_A");
		
	}

}
