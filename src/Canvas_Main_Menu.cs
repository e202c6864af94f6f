/*
 * Drives the main menu canvas. Start resets the shared canvas_layer to 0, finds the Controller and
 * sends Banner_Show twice, the second time after a one-second wait. Next loads Levels_A, Back
 * loads the scene before this one in build order, and Settings spawns the settings prefab. Take
 * spawns one prefab and the share prefab follows a second later. Escape quits the app.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Canvas_Main_Menu : MonoBehaviour {
	
	public GameObject	menu_settings;
	public GameObject	menu_next;

	/// <summary>
	/// Canvas_Shop sets this to 1 while it is open and back to 0 when it closes.
	/// </summary>
	public static int canvas_layer;

	public GameObject controller;

	public GameObject rate;
	public GameObject take;
	public GameObject share;

	IEnumerator Start (){
		GameObject.Find("HeyZap").SendMessage("Banner_Show", SendMessageOptions.DontRequireReceiver);

		canvas_layer = 0;


		controller = GameObject.Find("Controller");

		yield return new WaitForSeconds(1);
		GameObject.Find("HeyZap").SendMessage("Banner_Show", SendMessageOptions.DontRequireReceiver);
	}

	void  Next () {
		
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);

		Application.LoadLevel("Levels_A");
		
	}
	
	void  Back () {
		
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);

		// This uses the build index, so it depends on the scene order in the build settings. From
		// scene 3 it loads scene 2.
		Application.LoadLevel(Application.loadedLevel - 1);
		
	}
	
	void  Settings () {
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);

		Instantiate(menu_settings);

	}

	void Video () { GameObject.Find("HeyZap").SendMessage("Show", SendMessageOptions.DontRequireReceiver); }

	void Take () {

		Instantiate(take);
		// The Share coroutine delays the second Instantiate by one second. The two are not spawned
		// in the same frame.
		StartCoroutine(Share());

	}

	IEnumerator Share () {

		yield return new WaitForSeconds(1);
		Instantiate(share);

	}

	void Update () {

		if(Input.GetKeyDown(KeyCode.Escape)) Quit();

	}

	void  Quit () { Application.Quit(); }




}
