using UnityEngine;
using System.Collections;

/// <summary>
/// Rewarded video button; can_show is static, so in one session three videos can pay out before the
/// button removes its parent.
/// </summary>
[System.Serializable]
public class Button_Video_Reward : MonoBehaviour {

	public static int can_show = 1;

	void Start (){
		if(can_show >= 4) Destroy(transform.parent.gameObject);
	}

	void Button_Video (){

		if(can_show <= 3){
			// Counts the view before it plays; the fourth press finds can_show at 4 and does
			// nothing.
			can_show++;
			
			GameObject.Find("HeyZap").SendMessage("Video_Show", SendMessageOptions.DontRequireReceiver);
		
			StartCoroutine(Reward());
		}
		
	}

	IEnumerator Reward () {

		yield return new WaitForSeconds(1);

		// Pays 5000 coins after a one second wait, without waiting for the video to finish, and
		// saves money to PlayerPrefs at once.
		Controller.money						+= 5000;
		PlayerPrefs.SetInt("money", Controller.money);
		
		GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);

		if(can_show >= 4) Destroy(transform.parent.gameObject);
	
	}
	

}
