/*
 * Shop panel. While it is open it sets the shared Canvas_Main_Menu.canvas_layer to 1, and Close
 * puts it back to 0 and destroys the panel. The three buttons only play a click.
 */
using UnityEngine;

[System.Serializable]
public class Canvas_Shop : MonoBehaviour {

	public GameObject video_show;

	public static int day = 1;

	void Start () {

		Canvas_Main_Menu.canvas_layer = 1;

	}

	void  Close () {

		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);

		Canvas_Main_Menu.canvas_layer = 0;

		Destroy(gameObject);

	}

	void  Button_01 () {
		
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		
	}

	void  Button_02 () {
		
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		
	}

	void  Button_03 () {
		
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		
	}

	void  Update () {

		if(Input.GetKeyDown(KeyCode.Escape)) {
			GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
			// Escape plays a click here and Close plays another, so the click sounds twice.
			Close();
		}

	}

}
