/*
 * Loading screen. After one second it sends the Show message unless start is set, and two seconds
 * later it loads Levels_A, about three seconds in all.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Loading_Start : MonoBehaviour {
	
	public bool	start;
	public static int ad = 4;
    IEnumerator Start () {
		

		yield return new WaitForSeconds(1);
		if(!start) GameObject.Find("HeyZap").SendMessage("Show", SendMessageOptions.DontRequireReceiver);

        yield return new WaitForSeconds(2);
        Application.LoadLevel("Levels_A");
        
	}

}
