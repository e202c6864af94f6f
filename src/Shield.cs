using UnityEngine;

[System.Serializable]
public class Shield : MonoBehaviour {


	public GameObject shield;
		
	
	void  Update () {
		var temp_01 = true;
		
		// The shield object's visibility follows Player.shield every frame.
		if ( Player.shield  == temp_01 ) {
			
			shield.SetActive(true);
			
		}
		
		else
		{
			shield.SetActive(false);
		}
		
	}
	
	void Main (){}
}
