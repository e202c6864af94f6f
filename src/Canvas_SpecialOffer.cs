/*
 * Shows a popup that sets the shared Canvas_Main_Menu.canvas_layer to 1 while it is open, plays a
 * click through Audio_Controller on button, close and Escape input, and destroys itself on close.
 */
using UnityEngine;

[System.Serializable]
public class Canvas_SpecialOffer : MonoBehaviour
{
	public virtual void Start()
	{
		Canvas_Main_Menu.canvas_layer = 1;
	}

	public virtual void Close()
	{
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		// Reset before Destroy so the main menu sees layer 0 once the popup is gone.
		Canvas_Main_Menu.canvas_layer = 0;
		Destroy(this.gameObject);
	}

	public virtual void Button_01()
	{
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		return;
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
			Close();
		}
		return;
	}
}
