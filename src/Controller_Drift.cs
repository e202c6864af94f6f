using UnityEngine;

    [System.Serializable]
	public class Controller_Drift : MonoBehaviour {

		public static bool is_drifting;
		public static float drift;

		public float minimum_speed = 40;

		public virtual void  Start (){
			// Statics outlive a scene, so each run starts with no drift.
			is_drifting = false;
			drift = 0;
		}

		/// <summary>
		/// Turning faster than minimum_speed is a drift; it scores speed times the multiplier
		/// each second.
		/// </summary>
		public virtual void  Update (){
			is_drifting = Controller.can_play == true && Player.crashed == false && (Player.turn_left == true || Player.turn_right == true) && Player.speed > minimum_speed;
			if (is_drifting == true)
				drift = drift + Player.speed * Controller_Times.times * Time.deltaTime;
		}
	}
