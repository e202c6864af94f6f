/*
 * Shows the current drift value rounded to a whole number, visible only while drifting. With
 * text_only ticked, the text is kept and only its visibility changes.
 */
using UnityEngine;
using UnityEngine.UI;

    [System.Serializable]
	public class Controller_Drift_Center : MonoBehaviour {
	
		public bool text_only;
		
		public virtual void  Update (){
			if (text_only == false)
				GetComponent <Text>().text = Controller_Drift.drift.ToString("f0");
			if (Controller_Drift.is_drifting == true)
				GetComponent <Text>().enabled = true;
			else
				GetComponent <Text>().enabled = false;
		}
	}
