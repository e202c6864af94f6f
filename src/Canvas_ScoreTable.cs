/*
 * Runs the end-of-run score screen. Each button plays a click first. MainMenu unpauses the game
 * and loads MainMenu, and Next and Restart both spawn the next prefab and destroy this canvas.
 * Ranking and Leaderboard send messages to the GPGS object, and Share only plays the click and
 * prints.
 */
using UnityEngine;

[System.Serializable]
public class Canvas_ScoreTable : MonoBehaviour {
	
	public GameObject	main_menu;
	public GameObject	loading;
	public GameObject	show_interstitial;
	public GameObject next;



	void Start () {

		GameObject.Find("HeyZap").SendMessage("Banner_Show", SendMessageOptions.DontRequireReceiver);

	}

	void  MainMenu () {

		GameObject.Find("HeyZap").SendMessage("Banner_Show", SendMessageOptions.DontRequireReceiver);

		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		// The pause flag is static, so it is cleared before the load. Otherwise the next scene
		// would start paused.
		Controller.paused 				= false;
		
		Application.LoadLevel ("MainMenu");

		// The canvas is destroyed after LoadLevel is requested. The load itself does not happen
		// until later in the frame.
		Destroy(gameObject);


	}
	
	void  Share () {

		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);

	print("share");


	}

	void  Ranking () {

		// Login is sent before ShowLeaderBoard. Leaderboard below skips the Login step.
		GameObject.Find("GPGS").SendMessage("Login", SendMessageOptions.DontRequireReceiver);
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		GameObject.Find("GPGS").SendMessage("ShowLeaderBoard", SendMessageOptions.DontRequireReceiver);


	}

	void  Leaderboard () {

		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		GameObject.Find("GPGS").SendMessage("ShowLeaderBoard", SendMessageOptions.DontRequireReceiver);

	}

	void  Next () {
		
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		
		Instantiate (next);
		// Next and Restart are identical: each replaces this canvas with a new copy of the next
		// prefab.
		Destroy(gameObject);
			
		
	}

	void  Restart () {

		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		
		Instantiate (next);
		Destroy(gameObject);
		
	}

}
