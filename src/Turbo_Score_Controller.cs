/*
 * While Controller.can_play and Player.turbo are true and shade is false, adds 400 per second to
 * the shared turbo_score. Every frame, it shows the score rounded on this Text.
 */
using UnityEngine;
using UnityEngine.UI;
 
[System.Serializable]
public class Turbo_Score_Controller : MonoBehaviour {
 
	public static float turbo_score;
	public bool shade;

	public void Update () {
		
		if (Controller.can_play == true && Player.turbo == true && shade == false) {
		
			turbo_score += (400 * Time.deltaTime);
			
		}
		
		GetComponent<Text>().text = turbo_score.ToString ("f0");
		
	}
}
