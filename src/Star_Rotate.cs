/*
 * Turns the UI element by -0.6 degrees about z every frame, so its speed follows the frame rate.
 */
using UnityEngine;

[System.Serializable]
public class Star_Rotate : MonoBehaviour {
	
	float speed = -0.6f;
	
	void Update () {
		
		GetComponent<RectTransform>().Rotate(new Vector3(0, 0, speed));
		
	}

}
