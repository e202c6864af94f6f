/*
 * Handles the pause menu buttons, and each one first plays a click through Audio_Controller.
 * Resuming restores the time scale and the Controller flags, then removes the menu. Restart and
 * main menu set the time scale back to 1 before spawning the loading prefab or loading the
 * MainMenu scene.
 */
using UnityEngine;
using UnityEngine.UI;

    [System.Serializable]
	public class Canvas_Pause : MonoBehaviour {

		public GameObject settings;
		public GameObject main_menu;
		public GameObject loading;
		public GameObject player;
	
		public virtual void  Start (){
			player = GameObject.Find("Player");
		}	
			
		public virtual void  Play (){
	GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
			Time.timeScale = 1;
			Controller.can_play = true;
			Controller.paused = false;
			Destroy(gameObject);
		}
		
		public virtual void  Restart (){
	GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
			Time.timeScale = 1;
			Controller.paused = false;
			Instantiate(loading);
		}
		
		public virtual void  Settings (){
	GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
			Instantiate(settings);	
		}
		
		public virtual void  MainMenu (){
	GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
			// Time scale carries over between scenes, so leaving it at 0 would start the menu
			// scene frozen.
			Time.timeScale = 1;
			Controller.paused = false;
			Application.LoadLevel("MainMenu");
			Destroy(gameObject);
			}
			
	}
