/*
 * Shows the banner, then quits the app at once if a rating was already recorded. Rate opens the
 * store page and saves rated as 1, and Close quits.
 */
using UnityEngine;

[System.Serializable]
public class Canvas_Rate : MonoBehaviour {

	public static int rated;

	void Start (){

		GameObject.Find("HeyZap").SendMessage("Banner_Show", SendMessageOptions.DontRequireReceiver);

		rated 				= PlayerPrefs.GetInt ("rated");
		// This reads the value saved by Rate, so once it is 1 every later visit to this screen
		// ends the app.
		if(rated >= 1) Application.Quit();

	}

	public static int stars = 4;
	
	void  Rate () {

		Application.OpenURL("market://details?id=com.welrotra.motopolicehd");
		rated = 1;
		PlayerPrefs.SetInt("rated", rated);

	}
	
	void  Close () {

		Application.Quit();
		
	}
}
