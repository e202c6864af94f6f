/*
 * When the Button message arrives, spawns one copy of the gift prefab named Gift, but only if no
 * object named Gift already exists.
 */
using UnityEngine;

[System.Serializable]
public class Button_Gift : MonoBehaviour {
	
	public GameObject	gift;
	
	void Start () {
		
	}
	
	void  Button () {

		if(!GameObject.Find("Gift")){
			// The copy is renamed Gift so that the Find check above sees it and later presses
			// create no second one.
			GameObject spec = Instantiate(gift);
			spec.transform.name = "Gift";
		}
		
	}
	

}
