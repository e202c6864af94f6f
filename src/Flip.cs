/*
 * On start, mirrors the object vertically with a chance of 5 in 9. The int Random.Range(1, 10)
 * gives 1 to 9, and only 1 to 5 pass.
 */
using UnityEngine;

[System.Serializable]
public class Flip : MonoBehaviour {
	


	void Start () {
		
		if(Random.Range(1, 10) < 6){
			Vector3 scale					= transform.localScale;
			// The y scale is set to -1 outright, not negated, so any other y scale is lost.
			scale.y							= -1;
			transform.localScale			= scale;
		}
		
		
		
	}
	
}
