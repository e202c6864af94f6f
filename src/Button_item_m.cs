/*
 * When the Set message arrives, plays the tune sound and saves the
 * Controller.player_object_01_item_m value.
 */
using UnityEngine;

[System.Serializable]
public class Button_item_m : MonoBehaviour {

	public int item_m = 1;

	void Set () {
		
		//P01
		if(Controller.player_object == 1) Controller.player_object_01_item_m = item_m;

		PlayerPrefs.SetInt("player_object_01_item_m", Controller.player_object_01_item_m);
		
		GameObject.Find("Audio_Controller").SendMessage("Audio_Tune", SendMessageOptions.DontRequireReceiver);
		
	}
	
}
