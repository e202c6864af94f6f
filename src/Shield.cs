/*
 * Each frame, shows or hides the shield object to mirror the static Player.shield flag.
 */
using UnityEngine;

[System.Serializable]
public class Shield : MonoBehaviour {


	public GameObject shield;
		
	
	void  Update () {
		
		if ( Player.shield == true) {
			
			shield.SetActive(true);
			
		}
		
		else
		{
			shield.SetActive(false);
		}
		
	}
	
	void Main (){}
}
