using UnityEngine;

[System.Serializable]
public class Turbo : MonoBehaviour {


	public GameObject turbo;

	void Update () {
		var temp_01 = true;
		
		// The turbo effect shows only while turbo is on and play is running.
		if ( Player.turbo  == temp_01 && Controller.can_play == temp_01	 ) {
			
			turbo.SetActive(true);
			
		}
		
		else
		{
			turbo.SetActive(false);
		}
		
	
	}

	void Main (){}
}
