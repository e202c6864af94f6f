/*
 * Displays the shared drift total without decimals, and resets the total to zero when this
 * component starts.
 */
using UnityEngine;
using UnityEngine.UI;

    [System.Serializable]
	public class Controller_Drift_Total : MonoBehaviour {
		
		public static int drift_total;
		
		public virtual void  Start (){
			drift_total = 0;
		}
		
		public virtual void  Update (){
			GetComponent <Text>().text = drift_total.ToString("f0");
		}
	}
