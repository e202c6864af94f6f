/*
 * When the Button message arrives, opens the store details page for the id set in package_name.
 */
using UnityEngine;

[System.Serializable]
public class Button_Rate : MonoBehaviour {
	
	public string		package_name;
	
	void  Button () {
		
		Application.OpenURL("market://details?id=" + package_name);
		
	}
	
	
}
