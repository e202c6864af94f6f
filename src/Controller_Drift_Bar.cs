/*
 * Drives a drift bar through its x scale and steps the shared Controller_Times multiplier between
 * 1 and 5. Drifting without a crash fills the bar at 0.2 per second. Otherwise the bar drains at
 * 0.4 per second, and a crash empties it.
 */
using UnityEngine;
using UnityEngine.UI;

    [System.Serializable]
	public class Controller_Drift_Bar : MonoBehaviour {
		
		
		public virtual void  Update (){
			if (Controller_Drift.is_drifting == true && Player.crashed == false){
				// Each later check reads the scale written earlier in the same frame, so the order
				// of these blocks matters.
				float xplus = GetComponent<RectTransform>().localScale.x + 0.2f * Time.deltaTime;
				GetComponent<RectTransform>().localScale = new Vector3(xplus,GetComponent<RectTransform>().localScale.y,GetComponent<RectTransform>().localScale.z);
			}else{
				float xminus = GetComponent<RectTransform>().localScale.x - 0.4f * Time.deltaTime;
				GetComponent<RectTransform>().localScale = new Vector3(xminus,GetComponent<RectTransform>().localScale.y,GetComponent<RectTransform>().localScale.z);
			}
			
			// Cuando hay choque la barra se vacia
			if (Player.crashed == true){
				GetComponent<RectTransform>().localScale = new Vector3(0,GetComponent<RectTransform>().localScale.y,GetComponent<RectTransform>().localScale.z);
			}
			// aumenta el tiempo y la barra se reinicia
			if (GetComponent<RectTransform>().localScale.x >= 1){
				// From 0.2, a full bar takes 4 seconds of drifting. At X4 the step up to X5 resets
				// the bar to 0.2, and then the next check pins it at 1.
				if(Controller_Times.times < 5){
					print ("Increase_Times");
					Controller_Times.times = Controller_Times.times + 1;
					GetComponent<RectTransform>().localScale = new Vector3(0.2f,GetComponent<RectTransform>().localScale.y,GetComponent<RectTransform>().localScale.z);
				}	
				if(Controller_Times.times >= 5){
					GetComponent<RectTransform>().localScale = new Vector3(1,GetComponent<RectTransform>().localScale.y,GetComponent<RectTransform>().localScale.z);
				}
			}
		
			// disminuye el tiempo y la barra se reinicia
			if (GetComponent<RectTransform>().localScale.x <= 0){
				// Emptying the bar at X5 drops the multiplier to X4 with a full bar, after about
				// 2.5 seconds of draining. Emptying it at X4 or below falls straight to X1.
				if(Controller_Times.times == 5){
					Controller_Times.times = Controller_Times.times - 1;
					GetComponent<RectTransform>().localScale = new Vector3(1,GetComponent<RectTransform>().localScale.y,GetComponent<RectTransform>().localScale.z);
					}
				else if(Controller_Times.times <= 4){
					Controller_Times.times = 1;
					GetComponent<RectTransform>().localScale = new Vector3(0,GetComponent<RectTransform>().localScale.y,GetComponent<RectTransform>().localScale.z);
				}
			}
		}
	}
