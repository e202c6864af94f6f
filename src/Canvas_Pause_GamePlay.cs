/*
 * Does the same pause on Escape as the gameplay canvas, but plays no click sound and leaves the
 * player's audio running.
 */
using UnityEngine;
using UnityEngine.UI;

    [System.Serializable]
	public class Canvas_Pause_GamePlay : MonoBehaviour {

		public GameObject pause;
		
		public virtual void  Pause (){
			if (Controller.paused == false) {
			Time.timeScale = 0;
			Controller.paused = true;
			Controller.can_play = false;
				Instantiate(pause);
				
			}
		}
		
		public virtual void  Update (){
			if (Input.GetKeyDown(KeyCode.Escape))
				Pause ();
		}



	}
