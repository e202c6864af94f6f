/*
 * Works out the score of the run that just ended and pays it out. It sums the three static scores,
 * updates Controller_Record.record and saves it under record, and adds total to Controller.money.
 * It also saves total under score, then shows it as "+total" every frame.
 */
using UnityEngine;

[System.Serializable]
public class ScoreTable_Total : MonoBehaviour {

	public static int	total;

	void Start () {
		
		total 				= 0;
		// The float sum is truncated toward zero. 120.7 + 35.5 + 0 gives 156.
		total 				= (int)(Score_Controller.score + Distance_Controller.distance + HighSpeed_Controller.highspeed);
		if(Controller_Record.record < total) Controller_Record.record = total;
		PlayerPrefs.SetInt("record", Controller_Record.record);
		Controller.money			+= total;
		PlayerPrefs.SetInt("money", Controller.money);
		PlayerPrefs.SetInt("score", total);
	}

	void  Update () {

		GetComponent<UnityEngine.UI.Text>().text					= "+" + total.ToString("f0");

	}

}
