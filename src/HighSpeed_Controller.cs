/*
 * Adds 20 per second to the shared high-speed value while the player goes above 100, and shows it
 * with one decimal.
 */
using UnityEngine;
using UnityEngine.UI;

    [System.Serializable]
	public class HighSpeed_Controller: MonoBehaviour {
		
	public static float highspeed;	
		
	public bool shade;

	public virtual void  Update (){

		if (Player.speed > 100)	
				highspeed = highspeed + 20 * Time.deltaTime;  

		GetComponent<Text>().text = highspeed.ToString("f1");  
		}
	}
