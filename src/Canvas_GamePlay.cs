/*
 * Pauses the game from a button or the Escape key. Pausing freezes the time scale, stops the
 * player's engine audio, marks Controller as paused and not playable, and spawns the pause menu
 * prefab. The saved siren setting is loaded at start, and is 0 if nothing has been saved.
 */
using UnityEngine;
using UnityEngine.UI;

    [System.Serializable]
	public class Canvas_GamePlay : MonoBehaviour {

		public GameObject pause;
		public GameObject player;
		public static int siren;
		
		public virtual void  Start (){
			player = GameObject.Find("Player");
			siren=PlayerPrefs.GetInt("siren");
		}	
			
		public virtual void  Pause (){
			// Without this guard, repeated presses would stack a new pause menu on each press.
			if (Controller.paused == false) {
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
			Time.timeScale = 0;
			player.GetComponent<AudioSource>().Stop();
			Controller.paused = true;
			Controller.can_play = false;
				Instantiate(pause);
			}
		}
		
		public virtual void  Siren (){

		}
		
		public virtual void  Update (){
			if (Input.GetKeyDown(KeyCode.Escape)) {
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
				Pause ();
        }	
		}

	}
