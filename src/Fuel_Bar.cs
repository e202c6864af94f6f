/*
 * Drains a UI bar while play is allowed by shrinking only its x scale, which stops at 0; Fuel_Add
 * sets it back to 1. At a consumption of 0.02, a full bar lasts 1 / 0.02 = 50 seconds of play.
 */
using UnityEngine;

    [System.Serializable]
	public class Fuel_Bar : MonoBehaviour {

		/// <summary>
		/// Share of a full bar used each second of play.
		/// </summary>
		public float consumption = 0.02f;

		public virtual void  Update (){
			if (Controller.can_play == true){
				float xminus = GetComponent<RectTransform>().localScale.x - consumption * Time.deltaTime;
				if (xminus < 0)
					xminus = 0;
				GetComponent<RectTransform>().localScale = new Vector3(xminus,GetComponent<RectTransform>().localScale.y,GetComponent<RectTransform>().localScale.z);
			}
		}

		public virtual void  Fuel_Add (){
			GetComponent<RectTransform>().localScale = new Vector3(1,GetComponent<RectTransform>().localScale.y,GetComponent<RectTransform>().localScale.z);
		}
	}
