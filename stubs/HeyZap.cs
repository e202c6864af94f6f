// Stand-in for the HeyZap ad SDK, the script of the object named "HeyZap": there is no ad
// network here, so each call says on the console what it would show.
using UnityEngine;

[System.Serializable]
public class HeyZap : MonoBehaviour {

	void Start () {
		DontDestroyOnLoad(gameObject);
	}

	void Banner_Show () { print("HeyZap: banner shown"); }

	void Banner_Hide () { print("HeyZap: banner hidden"); }

	void Show () { print("HeyZap: interstitial shown"); }

	void Video_Show () { print("HeyZap: video shown"); }
}
