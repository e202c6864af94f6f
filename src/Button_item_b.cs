/*
 * When Set runs, copies the inspector-set item_b value into Controller.player_object_01_item_b,
 * saves it to PlayerPrefs and plays a paint sound.
 */
using UnityEngine;
 
[System.Serializable]
 
public class Button_item_b : MonoBehaviour {
	
	public int item_b = 1;
	
	public void Set () {
	
		Controller.player_object_01_item_b = item_b;
		
		PlayerPrefs.SetInt("player_object_01_item_b", Controller.player_object_01_item_b);
		
		GameObject.Find("Audio_Controller").SendMessage("Audio_Paint", SendMessageOptions.DontRequireReceiver);
	
	}
}
