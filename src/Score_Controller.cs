/*
 * Copies the shared score into this Text every frame, with no decimals.
 */
using UnityEngine;
using UnityEngine.UI;

    [System.Serializable]
	public class Score_Controller : MonoBehaviour {
		
		public static int score;

		public virtual void  Update (){
		GetComponent<Text>().text = score.ToString("f0");
	}
	}
