using UnityEngine;
using UnityEngine.UI;

    [System.Serializable]
	public class Timer_Controller : MonoBehaviour {

		/// <summary>
		/// Seconds left in the level; CheckPoint_Start sets it.
		/// </summary>
		public static float time;

		public virtual void  Update (){
			if (Controller.can_play == true)
				time = time - Time.deltaTime;
			if (time < 0)
				time = 0;
			GetComponent<Text>().text = time.ToString("f0");
		}
	}
