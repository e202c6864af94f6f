using UnityEngine;
using UnityEngine.UI;

    [System.Serializable]
	public class Record_Controller : MonoBehaviour {
		
		public static int record;	
		
		public virtual void  Update (){
		// Shows only the static value, which other code sets.
		GetComponent<Text>().text = record.ToString("f0");
	}
	}
