/*
 * Every frame, writes Controller.money as a whole number into this object's Text.
 */
using UnityEngine;

[System.Serializable]
public class Controller_Money : MonoBehaviour {
	
	void Start(){
		
	}
	
	void  Update (){
		GetComponent<UnityEngine.UI.Text>().text = Controller.money.ToString("f0");
	}
}
