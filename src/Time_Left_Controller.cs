/*
 * At Start, sets the shared time_left to Timer_Controller.time times 100, so 0.5 becomes 50. Every
 * frame, it shows that value rounded to a whole number.
 */
using UnityEngine;
using UnityEngine.UI;
 
[System.Serializable]
public class Time_Left_Controller : MonoBehaviour {
 
	public static float time_left;
	
	public void Start () {
		
		time_left = (Timer_Controller.time * 100);
 
	}
	
	public void Update () {
		
		GetComponent<Text>().text = time_left.ToString ("f0");
		
	}
}
