/*
 * Shows the turbo object while Player.turbo is set and Controller.can_play is true, and hides it
 * otherwise.
 */
using UnityEngine;

[System.Serializable]
public class Turbo : MonoBehaviour {


	public GameObject turbo;

	void Update () {
		
		if ( Player.turbo == true && Controller.can_play == true) {
			
			turbo.SetActive(true);
			
		}
		
		else
		{
			turbo.SetActive(false);
		}
		
	
	}

	void Main (){}
}
