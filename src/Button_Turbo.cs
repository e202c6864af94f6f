/*
 * Shows this image only while Player.turbo_qty is exactly 1 and hides it for any other count.
 */
using UnityEngine;
using UnityEngine.UI;

    [System.Serializable]
	public class Button_Turbo : MonoBehaviour {
		
		public virtual void  Update (){
			if (Player.turbo_qty == 1)
				GetComponent<Image>().enabled = true;
			else
				GetComponent<Image>().enabled = false;
		}
	}
