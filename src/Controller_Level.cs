/*
 * While the level flag is set, writes Controller.level into this Text every frame.
 */
using UnityEngine;
using UnityEngine.UI;

    [System.Serializable]
	public class Controller_Level : MonoBehaviour {
	
		public bool level  = true;
		
		public virtual void  Update (){
			if (level == true)
			GetComponent <Text>().text = Controller.level.ToString("f0");
		}
	}
