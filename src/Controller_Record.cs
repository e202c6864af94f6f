/*
 * Loads the saved record from PlayerPrefs at start, or 0 if none is saved, and displays it every
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;

    [System.Serializable]
	public class Controller_Record : MonoBehaviour {
		
		public static int record;
		
		public virtual void  Start (){
			record = PlayerPrefs.GetInt("record");
		}
		
		public virtual void  Update (){
			GetComponent <Text>().text = record.ToString("f0");
		}
	}
