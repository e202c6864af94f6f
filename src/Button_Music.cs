/*
 * Sets the menu music to match the saved Controller.music flag, where 0 means on. Start finds the
 * Controller object, starts or stops its AudioSource and shows the matching sprite. Button flips
 * the flag, saves it under music and updates the sound and the sprite the same way. Button relies
 * on Start having already filled in controller.
 */
using UnityEngine;

[System.Serializable]
public class Button_Music : MonoBehaviour {
	
	public Sprite		button_true;
	public Sprite		button_false;
	
	public GameObject	controller;
	
	void Start () {
		
		// The Inspector value of controller is always replaced by the object named Controller.
		controller										= GameObject.Find("Controller");
		if(Controller.music								== 0) {
			controller.GetComponent<AudioSource>().Play();
			GetComponent<UnityEngine.UI.Image>().sprite							= button_true;
		}else{
			controller.GetComponent<AudioSource>().Stop();
			GetComponent<UnityEngine.UI.Image>().sprite							= button_false;
		}
		
	}
	
	void  Button () {
		
		// A flag of 0 turns into 1 and stops the music. Any other value, not only 1, turns into 0
		// and starts it.
		if(Controller.music				== 0){
			Controller.music			= 1;
			PlayerPrefs.SetInt("music", Controller.music);
			controller.GetComponent<AudioSource>().Stop();
			GetComponent<UnityEngine.UI.Image>().sprite			= button_false;
		}else{
			Controller.music			= 0;
			PlayerPrefs.SetInt("music", Controller.music);
			controller.GetComponent<AudioSource>().Play();
			GetComponent<UnityEngine.UI.Image>().sprite			= button_true;
		}
		
	}
	
	
}
