using UnityEngine;
using UnityEngine.UI;

    [System.Serializable]
	public class Record_Controller : MonoBehaviour {
		
		public static int record;	
		
		public virtual void  Update (){
		// Shows the record kept by Controller_Record.
		GetComponent<Text>().text = Controller_Record.record.ToString("f0");
	}
	}
