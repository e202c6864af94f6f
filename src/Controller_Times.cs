/*
 * Shows the shared multiplier as "X" plus its value, for example "X3", and resets it to 1 at
 * start.
 */
using UnityEngine;
using UnityEngine.UI;

    [System.Serializable]
	public class Controller_Times : MonoBehaviour {
		
		public static int times = 1;
		
		public virtual void  Start (){
			times = 1;
		}
		
		public virtual void  Update (){
			GetComponent <Text>().text = "X" + times.ToString("f0");
		}
	}
