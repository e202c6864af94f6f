/*
 * When the Button message arrives, opens a store search link through Application.OpenURL.
 */
using UnityEngine;

[System.Serializable]
public class Button_MoreGames : MonoBehaviour {
	
	
	
	void  Button () {

		Application.OpenURL("market://search?q=Torvofen Games");

	}
	
	
}
